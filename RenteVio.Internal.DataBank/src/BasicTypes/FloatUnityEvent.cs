/*
 * Non-generic serializable subclass of UnityEvent<float>, so Unity can serialize its listeners.
 */
using System;
using UnityEngine.Events;

namespace RenteVio.Internal.DataBank.BasicTypes
{
	[Serializable]
	public class FloatUnityEvent : UnityEvent<float>
	{
	}
}
