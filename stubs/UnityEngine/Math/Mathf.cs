// Stand-in for the Unity engine API: Mathf, float maths helpers.
using System;

namespace UnityEngine
{
  public static class Mathf
  {
    public const float Deg2Rad = (float)Math.PI / 180f;
    public const float Rad2Deg = 180f / (float)Math.PI;
    /// <summary>Smallest positive float.</summary>
    public static readonly float Epsilon = float.Epsilon;

    public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
    public static float Sqrt(float f) => (float)Math.Sqrt(f);

    public static float Abs(float f) => Math.Abs(f);
    public static int Abs(int i) => Math.Abs(i);

    public static float Min(float a, float b) => a < b ? a : b;
    public static int Min(int a, int b) => a < b ? a : b;
    public static float Max(float a, float b) => a > b ? a : b;
    public static int Max(int a, int b) => a > b ? a : b;

    public static int FloorToInt(float f) => (int)Math.Floor(f);
    public static int CeilToInt(float f) => (int)Math.Ceiling(f);
    /// <summary>Rounds to nearest; halves go to the even number.</summary>
    public static int RoundToInt(float f) => (int)Math.Round(f);

    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
    public static float Clamp01(float value) => Clamp(value, 0f, 1f);

    public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
    public static float LerpUnclamped(float a, float b, float t) => a + (b - a) * t;

    /// <summary>Where <paramref name="value"/> lies between a and b, clamped to 0..1.</summary>
    public static float InverseLerp(float a, float b, float value) => a != b ? Clamp01((value - a) / (b - a)) : 0f;

    /// <summary>True when a and b differ by no more than a tiny relative amount.</summary>
    public static bool Approximately(float a, float b) =>
        Abs(b - a) < Max(1e-6f * Max(Abs(a), Abs(b)), Epsilon * 8f);

    /// <summary>The power of two nearest to <paramref name="value"/>; a tie goes to the larger.</summary>
    public static int ClosestPowerOfTwo(int value)
    {
      int next = 1;
      while (next < value) next <<= 1;
      int previous = next >> 1;
      return value - previous < next - value ? previous : next;
    }
  }
}
