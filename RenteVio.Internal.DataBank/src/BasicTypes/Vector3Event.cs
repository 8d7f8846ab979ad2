/*
 * Adds nothing to Event but a Create Asset menu entry.
 */
using UnityEngine;

namespace RenteVio.Internal.DataBank.BasicTypes
{
	[CreateAssetMenu(menuName = "Data Bank/Basic Types/Vector 3 event")]
	public class Vector3Event : Event
	{
	}
}
