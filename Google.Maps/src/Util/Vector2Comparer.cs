/*
 * Tests Vector2 values for exact float equality of both components, unlike Vector2's == operator,
 * which allows a small tolerance.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Google.Maps.Util
{
    /// <summary>
    /// Compares vectors by exact equality of their components.
    /// </summary>
    internal sealed class Vector2Comparer : IEqualityComparer<Vector2>
    {
        public static readonly Vector2Comparer Default = new Vector2Comparer();

        public bool Equals(Vector2 a, Vector2 b)
        {
            return a.x == b.x && a.y == b.y;
        }

        public int GetHashCode(Vector2 vector)
        {
            // Scaling x's hash keeps swapped components from always colliding.
            return (vector.x.GetHashCode() * 397) ^ vector.y.GetHashCode();
        }
    }
}
