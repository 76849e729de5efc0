/*
 * Takes a snapshot of the edge targets when constructed and enumerates that list, so later edge
 * changes on the node neither show up in it nor break an enumeration in progress.
 */
using System.Collections;
using System.Collections.Generic;

namespace Google.Maps.Unity.Intersections {
  internal class RoadLatticeNodeNeighborsEnumerable : IEnumerable<RoadLatticeNode> {
    private readonly List<RoadLatticeNode> Neighbors;

    public RoadLatticeNodeNeighborsEnumerable(IEnumerable<RoadLatticeEdge> edges) {
      Neighbors = new List<RoadLatticeNode>();
      foreach (var edge in edges) {
        Neighbors.Add(edge.Target);
      }
    }

    public IEnumerator<RoadLatticeNode> GetEnumerator() {
      return Neighbors.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}
