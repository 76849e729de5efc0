using System.Collections.Generic;
using UnityEngine;

namespace Google.Maps.Util.Geometry
{
    /// <summary>
    /// Triangulates a simple polygon in the x-z plane by cutting off ears.
    /// </summary>
    internal static class EarClipper
    {
        /// <summary>
        /// Returns the triangles of the polygon whose outline runs through the given points in
        /// either direction, as indices into the outline plus baseIndex. All triangles are wound
        /// clockwise as seen from above, i.e. they face up.
        /// </summary>
        public static List<int> GetTriangles(IList<Vector3> outline, int baseIndex)
        {
            var triangles = new List<int>();
            var remaining = new List<int>(outline.Count);
            float signedArea = 0;
            for (int i = 0; i < outline.Count; i++)
            {
                remaining.Add(i);
                signedArea += TriangleUtils.AreaDeterminant(
                    Vector3.zero, outline[i], outline[(i + 1) % outline.Count]);
            }
            // Walk the outline clockwise, so that a convex corner has a positive area.
            if (signedArea < 0)
            {
                remaining.Reverse();
            }

            while (remaining.Count > 3)
            {
                int ear = FindEar(outline, remaining);
                if (ear < 0)
                {
                    // Only a self-intersecting or degenerate outline has no ear left.
                    break;
                }
                int count = remaining.Count;
                triangles.Add(baseIndex + remaining[(ear + count - 1) % count]);
                triangles.Add(baseIndex + remaining[ear]);
                triangles.Add(baseIndex + remaining[(ear + 1) % count]);
                remaining.RemoveAt(ear);
            }
            if (remaining.Count == 3)
            {
                foreach (int index in remaining)
                {
                    triangles.Add(baseIndex + index);
                }
            }
            return triangles;
        }

        /// <summary>
        /// Returns the position in remaining of a corner whose triangle with its two neighbours
        /// is not reflex and holds no other point of the outline, or -1.
        /// </summary>
        private static int FindEar(IList<Vector3> outline, List<int> remaining)
        {
            int count = remaining.Count;
            for (int i = 0; i < count; i++)
            {
                Vector3 a = outline[remaining[(i + count - 1) % count]];
                Vector3 b = outline[remaining[i]];
                Vector3 c = outline[remaining[(i + 1) % count]];
                if (TriangleUtils.AreaDeterminant(a, b, c) < 0)
                {
                    continue;
                }
                bool isEar = true;
                for (int j = 0; j < count && isEar; j++)
                {
                    Vector3 p = outline[remaining[j]];
                    // Points at a corner's position (the corners themselves, or repeated points)
                    // do not block the ear.
                    if (p == a || p == b || p == c)
                    {
                        continue;
                    }
                    isEar = !(TriangleUtils.AreaDeterminant(a, b, p) >= 0
                        && TriangleUtils.AreaDeterminant(b, c, p) >= 0
                        && TriangleUtils.AreaDeterminant(c, a, p) >= 0);
                }
                if (isEar)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
