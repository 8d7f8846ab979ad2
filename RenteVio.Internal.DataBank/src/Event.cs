using System;
using UnityEngine;

namespace RenteVio.Internal.DataBank
{
	/// <summary>
	/// An event asset: each raised value is handed to everything subscribed to it.
	/// </summary>
	public class Event : ScriptableObject
	{
		public event Action<object> onRaise;

		public void raise(object value)
		{
			onRaise?.Invoke(value);
		}
	}
}
