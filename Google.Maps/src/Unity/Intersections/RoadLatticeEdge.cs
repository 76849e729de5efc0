/*
 * A directed edge from a lattice node to its Target, carrying the road Segment it came from and
 * its flags. DuplicateWithNewTarget keeps the segment and flags while pointing the edge at a
 * different node.
 */
using Google.Maps.Feature;

namespace Google.Maps.Unity.Intersections {
  public sealed class RoadLatticeEdge {
    public readonly RoadLatticeNode Target;

    public readonly Segment Segment;

    [System.Flags]
    public enum Flags {
      None = 0,
      Intersection = 1 >> 0,
    }

    public RoadLatticeEdge.Flags EdgeFlags { get; internal set; }

    internal RoadLatticeEdge(
        RoadLatticeNode target,
        Segment segment,
        Flags flags = Flags.None) {
      Target = target;
      Segment = segment;
      EdgeFlags = flags;
    }

    internal RoadLatticeEdge DuplicateWithNewTarget(RoadLatticeNode target) {
      return new RoadLatticeEdge(target, Segment, EdgeFlags);
    }
  }
}
