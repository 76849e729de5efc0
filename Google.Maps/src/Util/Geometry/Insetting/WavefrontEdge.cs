/*
 * Models a polygon edge that slides sideways over time as a plane in (x, y, z) space, where z acts
 * as time. Normal and Plane build that plane from the edge's endpoints and velocity. The static
 * helpers intersect three such planes to find where and when three moving edges meet.
 */
using Google.Maps.Util.Geometry;
using UnityEngine;

namespace Google.Maps.Util.Geometry.Insetting
{
    struct WavefrontEdge
    {
        public const float DefaultVelocity = 1.0f;

        public readonly Edge<Vector2> Edge;
        public readonly float Velocity;

        public WavefrontEdge(Vector2 tail, Vector2 head, float velocity = DefaultVelocity)
        {
            Edge = new Edge<Vector2>(tail, head);
            Velocity = velocity;
        }

        public WavefrontEdge(Edge<int> edge, System.Collections.Generic.IList<Vector2> vertices, float velocity = DefaultVelocity)
        {
            Edge = new Edge<Vector2>(vertices[edge.Tail], vertices[edge.Head]);
            Velocity = velocity;
        }

        public Vector3 Normal()
        {
            // Rotates head minus tail by 90 degrees counterclockwise. For an edge from (0,0) to
            // (1,0) this gives (0,1), the edge's left side.
            Vector2 perpendicular = new Vector2(Edge.Tail.y - Edge.Head.y, Edge.Head.x - Edge.Tail.x);
            // The z term tilts the plane so that each unit of z moves the edge's line Velocity
            // units along the unit perpendicular.
            return new Vector3(perpendicular.x, perpendicular.y, -Velocity * perpendicular.magnitude);
        }

        public Plane Plane()
        {
            Vector3 normal = Normal();
            // Offsets by normal·head with head taken at z = 0, so both endpoints lie on the plane
            // at time zero; tail fits too because the perpendicular is orthogonal to head minus
            // tail.
            return new Plane(normal, Vector3.Dot(normal, Edge.Head));
        }

        public static float IntersectionTime(WavefrontEdge a, WavefrontEdge b, WavefrontEdge c)
        {
            var point = IntersectionPoint(a, b, c);
            // NaN marks the case where IntersectionPoint finds no point, so callers must test with
            // float.IsNaN, since NaN never compares equal to itself.
            return point != null ? point.Value.z : float.NaN;
        }

        public static Vector3? IntersectionPoint(WavefrontEdge a, WavefrontEdge b, WavefrontEdge c)
        {
            return Google.Maps.Util.Geometry.Insetting.Plane.IntersectionPoint(a.Plane(), b.Plane(), c.Plane());
        }

        public bool Equals(WavefrontEdge other)
        {
            return Edge.Equals(other.Edge) && Velocity.Equals(other.Velocity);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            return obj is WavefrontEdge && Equals((WavefrontEdge)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (Edge.GetHashCode() * 397) ^ Velocity.GetHashCode();
            }
        }
    }
}
