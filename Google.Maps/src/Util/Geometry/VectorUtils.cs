using System.Collections.Generic;
using UnityEngine;

namespace Google.Maps.Util.Geometry
{
    /// <summary>
    /// Conversions between the 2D map plane and 3D space. The map plane's x-y is Unity's x-z
    /// (ground) plane.
    /// </summary>
    internal static class VectorUtils
    {
        /// <summary>
        /// Places a map-plane point on the ground: (x, y) becomes (x, 0, y).
        /// </summary>
        public static Vector3 ToXZ3D(this Vector2 vector)
        {
            return new Vector3(vector.x, 0, vector.y);
        }

        public static Vector3[] ToXZ3D(this IList<Vector2> vectors)
        {
            var result = new Vector3[vectors.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = vectors[i].ToXZ3D();
            }
            return result;
        }

        /// <summary>
        /// Whether the two points lie within the given distance of each other.
        /// </summary>
        public static bool AreClose(this Vector2 a, Vector2 b, float distance)
        {
            return (a - b).sqrMagnitude <= distance * distance;
        }

        /// <summary>
        /// Lifts x-y points into 3D at the given z: (x, y) becomes (x, y, z).
        /// </summary>
        public static Vector3[] ProjectOntoOffsetXY3D(this Vector2[] vectors, float z)
        {
            var result = new Vector3[vectors.Length];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = new Vector3(vectors[i].x, vectors[i].y, z);
            }
            return result;
        }

        /// <summary>
        /// Drops z: (x, y, z) becomes (x, y).
        /// </summary>
        public static Vector2[] ProjectOntoXY2D(this Vector3[] vectors)
        {
            var result = new Vector2[vectors.Length];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = new Vector2(vectors[i].x, vectors[i].y);
            }
            return result;
        }
    }
}
