// Stand-in for the Unity engine's value types and maths: Vector2, Vector3, Quaternion, Color,
// ColorUtility, Mathf and Random.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        internal static Vector3 Add(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        internal static Vector3 Sub(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        internal static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
    }

    public struct Quaternion
    {
        /// <summary>
        /// This struct has no components here; Unity's identity is the rotation with w = 1.
        /// </summary>
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1) { }
    }

    public static class ColorUtility
    {
        // "#RRGGBBAA".
        public static bool TryParseHtmlString(string s, out Color color)
        {
            // Only the eight-digit form is read here; Unity also takes #RGB, #RGBA, #RRGGBB and
            // colour names such as red.
            color = new Color();
            if (s == null || s.Length != 9 || s[0] != '#' ||
                !uint.TryParse(s.Substring(1), NumberStyles.HexNumber, null, out uint v)) return false;
            color = new Color((v >> 24) / 255f, (v >> 16 & 0xFF) / 255f, (v >> 8 & 0xFF) / 255f, (v & 0xFF) / 255f);
            return true;
        }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static int RoundToInt(float f) => (int)Math.Round(f);
        public static float Floor(float f) => (float)Math.Floor(f);
        public static int Abs(int v) => Math.Abs(v);
    }

    public static class Random
    {
        // Integer range: max excluded. Float range: both ends included.
        public static int Range(int min, int max) => max <= min ? min : EngineLoop.rng.Next(min, max);
        public static float Range(float min, float max) => min + (max - min) * (EngineLoop.rng.Next(0, (1 << 24) + 1) / (float)(1 << 24));
    }
}
