/*
 * Coroutine helpers that move a value from start to end over a duration, calling the update
 * callback once per frame with the interpolated value and the completion callback with end. They
 * must be driven by a coroutine runner such as StartCoroutine, and the int and Vector2 versions
 * forward to the float and Vector3 ones, adapting the callbacks.
 */
using System;
using System.Collections;
using UnityEngine;

namespace RenteVio.Internal.Utilities
{
	public static class Tween
    {
		
		public static IEnumerator IntTween(int start,int end, float duration, Action<int> onUpdateCallback = null, Action<int> onOverCallback = null)
		{
			yield return FloatTween(start, end, duration, v =>
			{
				// Rounds each interpolated float to the nearest int, so from 0 to 10 at progress
				// 0.47 the callback receives 5.
				onUpdateCallback?.Invoke(Mathf.RoundToInt(v));
			}, v =>
			{
				onOverCallback?.Invoke(Mathf.RoundToInt(v));
			});

		}
		
		
		
		public static IEnumerator FloatTween(float start,float end, float duration, Action<float> onUpdateCallback = null, Action<float> onOverCallback = null)
		{
			float percentageComplete = 0f;
			float elapsedTime = 0f;
			
			while (elapsedTime < duration)
			{
				// On the last frame elapsed time can overshoot duration, but Lerp clamps progress
				// to 1, so the final update equals end; with zero or negative duration the loop
				// never runs and only the completion callback fires.
				elapsedTime += Time.deltaTime;
				percentageComplete = elapsedTime / duration;
				
					onUpdateCallback?.Invoke(Mathf.Lerp(start,end,percentageComplete));
				yield return null;
			}
			onOverCallback?.Invoke(end);
		}
		
		
		public static IEnumerator Vector2Tween(Vector2 start,Vector2 end, float duration, Action<Vector2> onUpdateCallback = null, Action<Vector2> onOverCallback = null)
		{
			yield return Vector3Tween(start, end, duration, v =>
			{
				onUpdateCallback?.Invoke(v);
			}, v =>
			{
				onOverCallback?.Invoke(v);
			});

		}


		public static IEnumerator Vector3Tween(Vector3 start, Vector3 end, float duration, Action<Vector3> onUpdateCallback = null, Action<Vector3> onOverCallback = null)
		{

			float percentageComplete = 0f;
			float elapsedTime = 0f;

			while (elapsedTime < duration)
			{
				elapsedTime += Time.deltaTime;
				percentageComplete = elapsedTime / duration;

				onUpdateCallback?.Invoke(Vector3.Lerp(start, end, percentageComplete));
				yield return null;
			}
			onOverCallback?.Invoke(end);
		}


		public static IEnumerator Vector3TweenCurveMultiply(Vector3 start, Vector3 end, float duration, AnimationCurve curve, Action<Vector3> onUpdateCallback = null, Action<Vector3> onOverCallback = null)
		{
			float percentageComplete = 0f;
			float elapsedTime = 0f;
			
			while (elapsedTime < duration)
			{
				elapsedTime += Time.deltaTime;
				percentageComplete = elapsedTime / duration;
				
				// LerpUnclamped lets curve values outside 0 to 1 overshoot start or end, and the
				// curve may be sampled just past 1 on the last frame.
				onUpdateCallback?.Invoke(Vector3.LerpUnclamped(start, end, curve.Evaluate(percentageComplete)));
				yield return null;
			}
			onOverCallback?.Invoke(end);
		}
	}
}
