using System;
using UnityEngine;

namespace Google.Maps.Util
{
  /// <summary>
  /// A collection of general maths utilities.
  /// </summary>
  internal static class MathsUtils
  {
    /// <summary>
    /// Multiplier used to convert from degrees to radians.
    /// </summary>
    public const double ToRadians = 0.017453292519943295;

    /// <summary>
    /// Multipler used to convert from radians to degrees.
    /// </summary>
    public const double FromRadians = 57.295779513082323;

    /// <summary>
    /// Perform a bilinear interpolation, with no clamping of the results.
    /// </summary>
    /// <param name="x1y1">Sample value at point 1,1.</param>
    /// <param name="x2y1">Sample value at point 2,1.</param>
    /// <param name="x1y2">Sample value at point 1,2.</param>
    /// <param name="x2y2">Sample value at point 2,2.</param>
    /// <param name="xLerp">X-lerp as a fraction of the bounded region.</param>
    /// <param name="yLerp">Y-lerp as a fraction of the bounded region.</param>
    public static float BiLerpUnclamped(float x1y1, float x2y1, float x1y2, float x2y2,
        float xLerp, float yLerp)
    {
        float height1 = Mathf.LerpUnclamped(x1y1, x2y1, xLerp);
        float height2 = Mathf.LerpUnclamped(x1y2, x2y2, xLerp);
        return Mathf.LerpUnclamped(height1, height2, yLerp);
    }

    /// <summary>
    /// Computes a value that is clamped between a min and max.
    /// </summary>
    /// <param name="val">The value to clamp.</param>
    /// <param name="min">The minimum value.</param>
    /// <param name="max">The maximum value.</param>
    /// <returns>A value clamped between min and max.</returns>
    public static double Clamp(double val, double min, double max)
    {
        // If min is greater than max, the result is max.
        return Math.Min(Math.Max(val, min), max);
    }

    /// <summary>
    /// Computes a value that is clamped between a min and max.
    /// </summary>
    /// <param name="val">The value to clamp.</param>
    /// <param name="min">The minimum value.</param>
    /// <param name="max">The maximum value.</param>
    /// <returns>A value clamped between min and max.</returns>
    public static int Clamp(int val, int min, int max)
    {
        return Math.Min(Math.Max(val, min), max);
    }

    /// <summary>
    /// Wrap the value around a given range.
    /// E.g. Wrapping 5 in the range [0, 4] returns 1.
    /// E.g. Wrapping 362 in the range [-180, 180] returns 2.
    /// </summary>
    public static double Wrap(double val, double min, double max)
    {
        // The range width is max minus min. With [0, 4], 5 wraps to 1, so max itself wraps to min:
        // 4 becomes 0.
        return NonNegativeMod(val - min, max - min) + min;
    }

    /// <summary>
    /// Wrap the value around a given range.
    /// E.g. Wrapping 5 in the range [0, 4] returns 1.
    /// E.g. Wrapping 362 in the range [-180, 180] returns 2.
    /// </summary>
    public static int Wrap(int val, int min, int max)
    {
        return NonNegativeMod(val - min, max - min) + min;
    }

    public static double NonNegativeMod(double x, double m)
    {
      // C# % keeps the sign of x. Adding m and taking the remainder again maps -1 mod 4 to 3
      // instead of -1. A zero m gives NaN here.
      return ((x % m) + m) % m;
    }

    public static int NonNegativeMod(int x, int m)
    {
      // With a zero m the integer version throws DivideByZeroException.
      return ((x % m) + m) % m;
    }
  }
}
