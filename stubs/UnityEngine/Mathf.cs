// Stands in for the Unity engine: maths, randomness and the frame time and screen values that the host sets.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public static class Random
    {
        private static readonly System.Random Generator = new System.Random();

        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (float)Generator.NextDouble() * (maxInclusive - minInclusive);
    }

    public static class Time
    {
        public static float deltaTime { get; set; }
    }

    public static class Screen
    {
        public static float dpi { get; set; }
    }
}
