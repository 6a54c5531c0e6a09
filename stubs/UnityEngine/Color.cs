// Stand-in for the Unity engine: Color and Mathf, the maths that src/ uses.
using System;

namespace UnityEngine
{
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }

        /// <summary>From a at t = 0 to b at t = 1; t is held inside that range.</summary>
        public static Color Lerp(Color a, Color b, float t)
        {
            t = Mathf.Clamp(t, 0f, 1f);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }

        public override string ToString() { return string.Format("({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a); }
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float) (Math.PI / 180);

        public static float Tan(float radians) { return (float) Math.Tan(radians); }

        public static float Max(float a, float b) { return a > b ? a : b; }

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        /// <summary>Climbs from 0 to length as t grows, then back to 0, and again.</summary>
        public static float PingPong(float t, float length)
        {
            float period = length * 2f;
            float phase = t - (float) Math.Floor(t / period) * period;
            return phase <= length ? phase : period - phase;
        }
    }
}
