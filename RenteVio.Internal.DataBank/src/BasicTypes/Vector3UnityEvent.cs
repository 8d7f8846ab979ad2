/*
 * Non-generic serializable subclass of UnityEvent<Vector3>, so Unity can serialize its listeners.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace RenteVio.Internal.DataBank.BasicTypes
{
	[Serializable]
	public class Vector3UnityEvent : UnityEvent<Vector3>
	{
	}
}
