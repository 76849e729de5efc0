using System.Collections.Generic;
using Google.Maps.Feature.Shape;
using Google.Maps.Util.Geometry;
using UnityEngine;

namespace Google.Maps.Unity.Intersections {
  /// <summary>
  /// The shape of an intersection: its root node and one arm per road leaving it. The origin is
  /// the root node's location and the arm polylines are relative to it.
  /// </summary>
  public sealed class Intersection : MapFeatureShape {
    /// <summary>
    /// The lattice node the roads meet at.
    /// </summary>
    public readonly RoadLatticeNode Root;

    /// <summary>
    /// One arm per edge of the root node.
    /// </summary>
    public readonly List<IntersectionArm> Arms;

    private Intersection(RoadLatticeNode root, List<IntersectionArm> arms) {
      Root = root;
      Arms = arms;
      TranslateOrigin(root.Location);
    }

    /// <summary>
    /// Builds the intersection of the given node. Each arm follows its road from the root through
    /// nodes that only continue the road, up to the next branch, dead end or back to the root.
    /// </summary>
    internal static Intersection FromRootNode(RoadLatticeNode root) {
      var arms = new List<IntersectionArm>();
      var endNodes = new List<RoadLatticeNode>();
      var beforeEndNodes = new List<RoadLatticeNode>();

      foreach (RoadLatticeEdge startEdge in root.Edges) {
        var polyline = new List<Vector3> { Vector3.zero };
        RoadLatticeNode previous = root;
        RoadLatticeNode current = startEdge.Target;
        polyline.Add((current.Location - root.Location).ToXZ3D());

        // The root has three or more neighbours, so a road that comes back to it stops here too.
        while (current.NeighborCount == 2) {
          var neighbors = new List<RoadLatticeNode>(current.Neighbors);
          RoadLatticeNode next = neighbors[0] == previous ? neighbors[1] : neighbors[0];
          previous = current;
          current = next;
          polyline.Add((current.Location - root.Location).ToXZ3D());
        }

        arms.Add(new IntersectionArm(startEdge, polyline, current.NeighborCount >= 3));
        endNodes.Add(current);
        beforeEndNodes.Add(previous);
      }

      // A road that leaves and comes back to the root gives two arms along it, one each way.
      for (int i = 0; i < arms.Count; i++) {
        if (endNodes[i] != root) {
          continue;
        }
        foreach (IntersectionArm arm in arms) {
          if (arm.StartEdge.Target == beforeEndNodes[i]) {
            arms[i].Inverse = arm;
          }
        }
      }

      return new Intersection(root, arms);
    }

    /// <inheritdoc/>
    protected override void TranslateGeometry(Vector2 offset) {
      Vector3 offset3D = offset.ToXZ3D();
      foreach (IntersectionArm arm in Arms) {
        for (int i = 0; i < arm.Polyline.Count; i++) {
          arm.Polyline[i] += offset3D;
        }
      }
      InvalidateBoundingBox();
    }

    /// <inheritdoc/>
    protected override Bounds CalculateLocalBoundingBox() {
      var vertices = new List<Vector3>();
      foreach (IntersectionArm arm in Arms) {
        vertices.AddRange(arm.Polyline);
      }
      return VerticesToBounds(vertices);
    }
  }
}
