// Stands in for the Unity engine: a curve linear between its keys and held at both ends.
namespace UnityEngine
{
    public struct Keyframe
    {
        public float time;
        public float value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    public class AnimationCurve
    {
        private readonly Keyframe[] _keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            _keys = keys;
        }

        /// <summary>
        /// Interpolates linearly between keys, while Unity's curve follows each key's tangents, so
        /// values between keys differ.
        /// </summary>
        public float Evaluate(float time)
        {
            if (time <= _keys[0].time)
                return _keys[0].value;

            for (int i = 1; i < _keys.Length; i++)
            {
                if (time <= _keys[i].time)
                {
                    Keyframe from = _keys[i - 1];
                    float t = (time - from.time) / (_keys[i].time - from.time);
                    return from.value + (_keys[i].value - from.value) * t;
                }
            }

            return _keys[_keys.Length - 1].value;
        }
    }
}
