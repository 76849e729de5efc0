using System.Collections.Generic;
using UnityEngine;

/// <summary>
///     A comparer that compares points based on their angle with respect to an origin.
/// </summary>
namespace Google.Maps.Util.Geometry
{
    class RadialComparison
    {

        /// <summary>
        /// Orders points by angle around Origin, counter-clockwise from the +x axis, without
        /// trigonometry.
        /// </summary>
        public class RadialComparer : IComparer<Vector2>
        {
            private Vector2 Origin;

            public RadialComparer(Vector2 origin)
            {
                Origin = origin;
            }

            private float Pseudoangle(Vector2 vector)
            {
                // Returns a "pseudoangle", which increases monotonically as the angle attributed to the
                // vector from the +x axis grows. Vectors to the left of the origin will be ordered as
                // opposites of whatever is to the right. (I.e., if we envision the pseudoangle as starting
                // at the +x axis, it "wraps around" at the -x axis.)

                float absSum = System.Math.Abs(vector.x) + System.Math.Abs(vector.y);
                // A point at the origin has no angle and is given 0, so it sorts with the +x axis.
                if (absSum == 0)
                {
                    return 0;
                }
                float dx = vector.x / absSum;
                // The range is [0, 4): +x gives 0, +y gives 1, -x gives 2, -y gives 3; for example
                // (1,1) gives 0.5.
                return vector.y >= 0 ? 1 - dx : 3 + dx;
            }

            public int Compare(Vector2 l, Vector2 r)
            {
                float theta0 = Pseudoangle(l - Origin);
                float theta1 = Pseudoangle(r - Origin);
                return Comparer<float>.Default.Compare(theta0, theta1);
            }
        }

        /// <summary>
        /// Compares 3D points by the angle of their x and y only; z is ignored.
        /// </summary>
        public class RadialComparerXY : IComparer<Vector3>
        {

            RadialComparer RadialComparer;

            public RadialComparerXY(Vector3 origin)
            {
                RadialComparer = new RadialComparer(new Vector2(origin.x, origin.y));
            }

            public int Compare(Vector3 l, Vector3 r)
            {
                return RadialComparer.Compare(new Vector2(l.x, l.y), new Vector2(r.x, r.y));
            }
        }
    }
}
