// Stand-in for the Unity engine API: Random, a global seedable generator (xorshift128) whose
// whole state can be saved and restored.
using System;

namespace UnityEngine
{
  public static class Random
  {
    [Serializable]
    public struct State
    {
      internal uint s0, s1, s2, s3;
    }

    private static State current = Seeded(Environment.TickCount);

    public static State state { get { return current; } set { current = value; } }

    public static void InitState(int seed) => current = Seeded(seed);

    /// <summary>A float in [0, 1], both ends included.</summary>
    public static float value => (float)(Next() / (double)uint.MaxValue);

    /// <summary>A float in [min, max], both ends included.</summary>
    public static float Range(float min, float max) => min + (max - min) * value;

    private static State Seeded(int seed)
    {
      State s = new State();
      s.s0 = (uint)seed;
      s.s1 = s.s0 * 1812433253u + 1u;
      s.s2 = s.s1 * 1812433253u + 1u;
      s.s3 = s.s2 * 1812433253u + 1u;
      return s;
    }

    private static uint Next()
    {
      uint t = current.s0 ^ (current.s0 << 11);
      current.s0 = current.s1;
      current.s1 = current.s2;
      current.s2 = current.s3;
      current.s3 = current.s3 ^ (current.s3 >> 19) ^ t ^ (t >> 8);
      return current.s3;
    }
  }
}
