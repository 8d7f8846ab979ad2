using UnityEngine;

namespace RenteVio.Internal.DataBank
{
	/// <summary>
	/// A data bank asset holding one value of T.
	/// </summary>
	public abstract class DataBankTyped<T> : ScriptableObject
	{
		public T Value;
	}
}
