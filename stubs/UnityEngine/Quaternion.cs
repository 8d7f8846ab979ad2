// Stands in for the Unity engine: a rotation built from Euler angles, nothing more.
using System;

namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        /// <summary>
        /// Degrees, applied about Z, then X, then Y.
        /// </summary>
        public static Quaternion Euler(Vector3 euler)
        {
            double toHalfRadians = Math.PI / 360.0;
            double sx = Math.Sin(euler.x * toHalfRadians), cx = Math.Cos(euler.x * toHalfRadians);
            double sy = Math.Sin(euler.y * toHalfRadians), cy = Math.Cos(euler.y * toHalfRadians);
            double sz = Math.Sin(euler.z * toHalfRadians), cz = Math.Cos(euler.z * toHalfRadians);
            return new Quaternion
            {
                x = (float)(cy * sx * cz + sy * cx * sz),
                y = (float)(sy * cx * cz - cy * sx * sz),
                z = (float)(cy * cx * sz - sy * sx * cz),
                w = (float)(cy * cx * cz + sy * sx * sz)
            };
        }
    }
}
