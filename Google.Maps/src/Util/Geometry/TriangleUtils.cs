using UnityEngine;

namespace Google.Maps.Util.Geometry
{
    /// <summary>
    /// Signed triangle areas. The sign follows the SDK's winding convention: positive for a
    /// triangle that runs clockwise when seen from above (x right, y or z up), which is the
    /// winding of an up-facing triangle in Unity; negative for anticlockwise; zero if degenerate.
    /// </summary>
    internal static class TriangleUtils
    {
        /// <summary>
        /// The signed area of the triangle (a, b, c) in the x-y plane.
        /// </summary>
        public static float Area(Vector2 a, Vector2 b, Vector2 c)
        {
            return 0.5f * (((c.x - a.x) * (b.y - a.y)) - ((b.x - a.x) * (c.y - a.y)));
        }

        /// <summary>
        /// Twice the signed area of the triangle (a, b, c) in the x-z plane, i.e. the y component
        /// of (b - a) x (c - a).
        /// </summary>
        public static float AreaDeterminant(Vector3 a, Vector3 b, Vector3 c)
        {
            return ((c.x - a.x) * (b.z - a.z)) - ((b.x - a.x) * (c.z - a.z));
        }
    }
}
