using UnityEngine;

namespace RenteVio.Internal.Utilities.Components
{
	/// <summary>
	/// Random Rotation.
	/// Applies a random rotation to the attached game object on OnEnable
	/// </summary>
	public class RandomRotation : MonoBehaviour
	{
		/// <summary>
		/// The minimum random rotation.
		/// </summary>
		[SerializeField]
		private Vector3 minRandomRotation = new Vector3(0.0f, 0.0f, 0.0f);
		/// <summary>
		/// The maximum random rotation.
		/// </summary>
		[SerializeField]
		private Vector3 maxRandomRotation = new Vector3(360f, 360f, 360f);

		/// <summary>
		/// Runs on every enable and overwrites the world rotation. Each axis is drawn independently
		/// between its min and max, so the defaults allow any angle from 0 to 360.
		/// </summary>
		void OnEnable()
		{
			// Applies a random rotation to the object
			this.transform.rotation = Quaternion.Euler(new Vector3(
				Random.Range(minRandomRotation.x,
					maxRandomRotation.x),
				Random.Range(minRandomRotation.y,
					maxRandomRotation.y),
				Random.Range(minRandomRotation.z, 
					maxRandomRotation.z)));
		}
	}
}
