/*
 * Represents a moving polygon corner as the line where the planes of its incoming and outgoing
 * wavefront edges meet. Its position at a time is where that line crosses the horizontal plane for
 * that time. Its velocity is the line's direction scaled to one unit of time.
 */
using UnityEngine;

namespace Google.Maps.Util.Geometry.Insetting
{
    struct WavefrontVertex
    {
        public readonly WavefrontEdge Incident;
        public readonly WavefrontEdge Excident;

        public WavefrontVertex(WavefrontEdge incident, WavefrontEdge excident)
        {
            Incident = incident;
            Excident = excident;
        }

        public Vector2? PositionAtTime(float time)
        {
            Vector3? point = Plane.IntersectionPoint(Incident.Plane(),
                Excident.Plane(),
                new Plane(time));
            // Drops the time coordinate; null means the three planes share no single point.
            return point == null ? (Vector2?)null : point.Value;
        }

        public Vector2? Position()
        {
            return PositionAtTime(0);
        }

        public Vector2? Velocity()
        {
            // The cross product of the two normals runs along the planes' meeting line, and
            // dividing by its z gives xy movement per unit of time. Example: edges (0,0)→(1,0) and
            // (1,0)→(1,1) at velocity 1 have normals (0,1,-1) and (-1,0,-1), cross (-1,1,1), so
            // the corner moves at (-1,1). A zero z means the line never advances in time.
            Vector3 cross = Vector3.Cross(Incident.Normal(), Excident.Normal());
            if (cross.z == 0)
            {
                return null;
            }
            return new Vector2(cross.x / cross.z, cross.y / cross.z);
        }

        public bool Equals(WavefrontVertex other)
        {
            return Incident.Equals(other.Incident) && Excident.Equals(other.Excident);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is WavefrontVertex && Equals((WavefrontVertex)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (Incident.GetHashCode() * 397) ^ Excident.GetHashCode();
            }
        }

    }
}
