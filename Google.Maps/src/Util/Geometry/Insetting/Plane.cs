using UnityEngine;

namespace Google.Maps.Util.Geometry.Insetting
{
    /// <summary>
    /// A plane in (x, y, time) space: the points p with Normal · p = Distance.
    /// </summary>
    struct Plane
    {
        public readonly Vector3 Normal;
        public readonly float Distance;

        public Plane(Vector3 normal, float distance)
        {
            Normal = normal;
            Distance = distance;
        }

        /// <summary>
        /// The plane of all points at the given time.
        /// </summary>
        public Plane(float time) : this(new Vector3(0, 0, 1), time)
        {
        }

        /// <summary>
        /// The one point that lies on all three planes, or null if there is none or no single one
        /// (two of the planes are parallel).
        /// </summary>
        public static Vector3? IntersectionPoint(Plane a, Plane b, Plane c)
        {
            Vector3 bc = Vector3.Cross(b.Normal, c.Normal);
            float determinant = Vector3.Dot(a.Normal, bc);
            if (determinant == 0)
            {
                return null;
            }
            return ((a.Distance * bc)
                    + (b.Distance * Vector3.Cross(c.Normal, a.Normal))
                    + (c.Distance * Vector3.Cross(a.Normal, b.Normal))) / determinant;
        }
    }
}
