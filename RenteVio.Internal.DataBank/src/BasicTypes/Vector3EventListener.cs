/*
 * Forwards each Vector3 passed to OnRaiseEvents to one UnityEvent with the whole vector and to
 * three float UnityEvents with its X, Y and Z.
 */
using UnityEngine;
using UnityEngine.Events;

namespace RenteVio.Internal.DataBank.BasicTypes
{
	[AddComponentMenu("Data Bank/Basic Types/Vector 3 event listener")]
	public class Vector3EventListener : BasicEventListenerBase<Vector3, Vector3Event>
	{
		public Vector3UnityEvent OnInvoked;

		/// <summary>
		/// Per-component callbacks receive only the X, Y or Z float.
		/// </summary>
		public FloatUnityEvent OnInvokedWithX;

		public FloatUnityEvent OnInvokedWithY;

		public FloatUnityEvent OnInvokedWithZ;

		protected override void OnRaiseEvents(Vector3 value)
		{
			// Listeners run in this fixed order: the whole vector first, then X, Y and Z, so (1,
			// 2, 3) sends 1, 2 and 3 to the three float events.
			OnInvoked.Invoke(value);
			OnInvokedWithX.Invoke(value.x);
			OnInvokedWithY.Invoke(value.y);
			OnInvokedWithZ.Invoke(value.z);
		}
	}
}
