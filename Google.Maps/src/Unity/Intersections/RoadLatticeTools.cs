/*
 * Builds road lattices from map tiles and walks chains of nodes in them. AddTileToRoadLattice
 * turns a tile's segments into polylines, can find crossings between them and insert client
 * vertices, adds the polylines to the lattice, and can then collapse clusters of nearby client
 * nodes. The spatial queries use static quadtrees and a static overlap set that are reset on each
 * call, so concurrent calls would overwrite each other's state. GetPointAlongNodeChain measures
 * along degree-2 chains, and InsertIntermediateNode splits an edge pair.
 */
using Google.Maps.Coord;
using Google.Maps.Collections.Generic;
using Google.Maps.Feature;
using Google.Maps.Feature.Shape;
using Google.Maps.Util.Geometry;
using Google.Maps.Util;
using System.Collections.Generic;
using UnityEngine;

namespace Google.Maps.Unity.Intersections {
  internal static class RoadLatticeTools {
    private static readonly RectQuadTree<RoadLatticeNode> PointQuadTree
        = new RectQuadTree<RoadLatticeNode>(default(RectInt), 8, 24);

    private static readonly RectQuadTree<int> SegmentQuadTree
        = new RectQuadTree<int>(default(RectInt), 8, 8);

    /// <summary>
    /// Indices of polylines whose boxes overlap the one being tested; it is cleared after each
    /// polyline.
    /// </summary>
    private static readonly HashSet<int> Overlaps = new HashSet<int>();

    // generate road graph segments from each Segment
    private static List<RoadLatticeSegment> RoadLatticeSegmentsFromTile(MapTile tile) {
      var roadLatticeSegments = new List<RoadLatticeSegment>();
      foreach (var segment in tile.Segments) {
        roadLatticeSegments.AddRange(RoadLatticeSegment.FromSegmentMapFeature(segment));
      }
      return roadLatticeSegments;
    }

    /// <summary>
    /// Crossings are inserted before the polylines are added, so the new client vertices become
    /// lattice nodes; clustering runs afterwards because it works on lattice nodes.
    /// </summary>
    public static void AddTileToRoadLattice(
        RoadLattice lattice, MapTile tile, bool findExtraIntersections) {
      var roadSegments = RoadLatticeSegmentsFromTile(tile);
      if (findExtraIntersections) {
        CalculateRoadLatticeSegmentIntersections(roadSegments, tile);
      }
      foreach (var latticeSegment in roadSegments) {
        lattice.AddLatticeSegment(latticeSegment);
      }
      if (findExtraIntersections) {
        ClusterNearbyClientNodes(lattice, tile);
      }
    }

    /// <summary>
    /// Walks from startNode through nextNode along nodes that have exactly two neighbors until
    /// length is used up, and returns that point with the edge it lies on. For a chain A-B-C with
    /// edge lengths 3 and 4 and length 5, AB adds 3, then BC needs 2 of its 4, so the result is
    /// halfway from B to C with fromNode B and toNode C.
    /// </summary>
    public static GlobalCoordinate GetPointAlongNodeChain(
        RoadLatticeNode startNode, RoadLatticeNode nextNode, float length,
        out RoadLatticeNode fromNode, out RoadLatticeNode toNode,
        RoadLatticeEdge.Flags stoppingFlags = RoadLatticeEdge.Flags.None) {
      if (startNode == null || nextNode == null) {
        throw new System.ArgumentException("startNode and nextNode cannot be null.");
      }
      if (!startNode.HasEdgeTo(nextNode)) {
        throw new System.ArgumentException("startNode must have an edge to nextNode.");
      }

      var source = startNode;
      var dest = nextNode;

      float distance = 0.0f;
      for (;;) {
        var edge = source.EdgeTo(dest);
        // An edge carrying any stopping flag ends the walk at its start node, before any of its
        // length is used.
        if ((edge.EdgeFlags & stoppingFlags) != 0) {
          fromNode = source;
          toNode = dest;
          return fromNode.GlobalCoordinate;
        }
        var lineVector = dest.Location - source.Location;
        var lineLength = lineVector.magnitude;
        // Zero-length edges add no distance and are never used as a divisor.
        if (!Mathf.Approximately(lineLength, 0f)) {
          var stepLength = length - distance;
          if (lineLength < stepLength) {
            // Continue searching other edges.
            distance += lineLength;
          } else {
            // The point lies on this edge.
            fromNode = source;
            toNode = dest;
            return GlobalCoordinate.Lerp(fromNode.GlobalCoordinate, toNode.GlobalCoordinate,
                                         stepLength / lineLength);
          }
        }

        // The walk ends at a dead end or a junction, or when a cycle leads back to startNode; if
        // length is longer than the chain, the far node's coordinate is returned.
        if (dest.NeighborCount != 2 || ReferenceEquals(dest, startNode)) {
          fromNode = source;
          toNode = dest;
          return toNode.GlobalCoordinate;
        }

        var currentNode = dest;
        var targets = new List<RoadLatticeNode>(dest.Neighbors);
        // With exactly two neighbors, the next step is the neighbor that is not the node just
        // left.
        dest = ReferenceEquals(targets[0], source) ? targets[1] : targets[0];
        source = currentNode;
      }
    }

    /// <summary>
    /// Replaces the A-B edge pair with A-insertion and insertion-B pairs. Each side keeps the
    /// segment of its original direction, and the flags are reset to None. EdgeTo throws if A and B
    /// are not linked.
    /// </summary>
    public static void InsertIntermediateNode(
        RoadLatticeNode nodeA, RoadLatticeNode nodeB, RoadLatticeNode insertionNode) {
      RoadLatticeEdge edgeAToBEdge = nodeA.EdgeTo(nodeB);
      RoadLatticeEdge edgeBToAEdge = nodeB.EdgeTo(nodeA);

      nodeA.RemoveEdge(edgeAToBEdge);
      nodeB.RemoveEdge(edgeBToAEdge);

      nodeA.AddEdgeUnconditional(new RoadLatticeEdge(
          insertionNode, edgeAToBEdge.Segment, RoadLatticeEdge.Flags.None));
      insertionNode.AddEdgeUnconditional(
          new RoadLatticeEdge(nodeA, edgeAToBEdge.Segment, RoadLatticeEdge.Flags.None));

      nodeB.AddEdgeUnconditional(new RoadLatticeEdge(
          insertionNode, edgeBToAEdge.Segment, RoadLatticeEdge.Flags.None));
      insertionNode.AddEdgeUnconditional(
          new RoadLatticeEdge(nodeB, edgeBToAEdge.Segment, RoadLatticeEdge.Flags.None));
    }

    /// <summary>
    /// The first pass indexes the bounding box of every polyline piece under its polyline index.
    /// The second pass collects every polyline that overlaps any piece of polyline i. The quadtree
    /// bounds are the tile's extent at the maximum Mercator zoom.
    /// </summary>
    private static void CalculateRoadLatticeSegmentIntersections(
        List<RoadLatticeSegment> segments, MapTile tile) {
      SegmentQuadTree.Reset(GetProjectedTileBounds(tile, GlobalCoordinate.MaxMercatorZoom));

      for (int i = 0; i < segments.Count; i++) {
        var segment = segments[i];
        for (int i2 = 0; i2 < segment.TaggedVertices.Count - 1; i2++) {
          SegmentQuadTree.Add(
              RectFromLine(segment.TaggedVertices[i2].Location.MercatorCoordinates,
                           segment.TaggedVertices[i2 + 1].Location.MercatorCoordinates),
              i);
        }
      }

      for (int i = 0; i < segments.Count; i++) {
        var segment = segments[i];
        for (int i2 = 0; i2 < segment.TaggedVertices.Count - 1; i2++) {
          var lineRect =
              RectFromLine(segment.TaggedVertices[i2].Location.MercatorCoordinates,
                           segment.TaggedVertices[i2 + 1].Location.MercatorCoordinates);
          SegmentQuadTree.GetOverlaps(lineRect, Overlaps, int.MaxValue);
        }

        foreach (var overlapped in Overlaps) {
          // Only higher indices are tested, so each pair of polylines is intersected once and no
          // polyline is tested against itself.
          if (overlapped <= i) {
            continue;
          }
          IntersectRoadLatticeSegments(segment, segments[overlapped]);
        }
        Overlaps.Clear();
      }
    }

    private static void IntersectRoadLatticeSegments(
        RoadLatticeSegment segmentA, RoadLatticeSegment segmentB) {
      // Iterate backwards to keep the indexes valid
      for (int aT = segmentA.TaggedVertices.Count - 2; aT >= 0; aT--) {
        for (int bT = segmentB.TaggedVertices.Count - 2; bT >= 0; bT--) {
          Vector2 a1 = segmentA.TaggedVertices[aT + 0].Location.WorldSpaceCoordinates;
          Vector2 a2 = segmentA.TaggedVertices[aT + 1].Location.WorldSpaceCoordinates;
          Vector2 b1 = segmentB.TaggedVertices[bT + 0].Location.WorldSpaceCoordinates;
          Vector2 b2 = segmentB.TaggedVertices[bT + 1].Location.WorldSpaceCoordinates;

          // ignoring adjacent pairs, we won't mind
          if (VectorUtils.AreClose(a1, b1, 0.5f) || VectorUtils.AreClose(a2, b1, 0.5f) ||
              VectorUtils.AreClose(a1, b2, 0.5f) || VectorUtils.AreClose(a2, b2, 0.5f)) {
            continue;
          }

          if (GeometryUtils.FindLineSegmentIntersection(
                  a1, a2, b1, b2, out Vector2 _, out float aInterp)) {
            // aInterp is the fraction along a1 to a2; the same coordinate is inserted into both
            // polylines, tagged Client and not on a boundary.
            var intersectionCoordinate =
                GlobalCoordinate.Lerp(segmentA.TaggedVertices[aT + 0].Location,
                                      segmentA.TaggedVertices[aT + 1].Location, aInterp);
            segmentA.AddVertexAt(aT + 1, intersectionCoordinate, false,
                                 RoadLatticeNode.Source.Client);
            segmentB.AddVertexAt(bT + 1, intersectionCoordinate, false,
                                 RoadLatticeNode.Source.Client);
          } else {
            // No need to report this opportunity.
          }
        }
      }
    }

    /// <summary>
    /// For each client node still present at its own location, gathers every node in a box reaching
    /// 24 integer Mercator units to each side. If more nodes than the node itself are found, they
    /// are folded into one new client node at that node's coordinate. Inner nodes are absorbed and
    /// removed from the lattice, while boundary pins and dead ends keep their place, joined to the
    /// merged node by one edge.
    /// </summary>
    private static void ClusterNearbyClientNodes(RoadLattice lattice, MapTile tile) {
      PointQuadTree.Reset(GetProjectedTileBounds(tile, GlobalCoordinate.MaxMercatorZoom));
      foreach (var node in lattice.Nodes) {
        PointQuadTree.Add(GeometryUtils.RectFromPoint(node.IntLocation), node);
      }

      var nodes = new List<RoadLatticeNode>(lattice.Nodes);
      var mergeNodes = new HashSet<RoadLatticeNode>();
      foreach (var node in nodes) {
        mergeNodes.Clear();
        // A node that an earlier merge removed or replaced no longer matches FindNodeAt and is
        // skipped.
        if (node.NodeSource != RoadLatticeNode.Source.Client ||
            lattice.FindNodeAt(node.IntLocation) != node) {
          continue;
        }
        var loc = node.IntLocation;
        PointQuadTree.GetOverlaps(
            GeometryUtils.MinMaxRect(loc.x - 24, loc.y - 24, loc.x + 24, loc.y + 24),
            mergeNodes, int.MaxValue);

        // The query result includes the node itself, so a count below 2 means nothing is nearby.
        if (mergeNodes.Count < 2) {
          continue;
        }

        // Preserve source.
        var mergedNode = new RoadLatticeNode(node.GlobalCoordinate, RoadLatticeNode.Source.Client);
        foreach (var neighbor in mergeNodes) {
          // don't merge boundary pins
          if (neighbor.Type != RoadLatticeNode.RoadLatticeNodeType.Boundary &&
              neighbor.NeighborCount != 1 ) {
            mergedNode.MergeFrom(neighbor);
            PointQuadTree.Remove(GeometryUtils.RectFromPoint(neighbor.IntLocation));
            lattice.RemoveNode(neighbor);
          } else {
            // Takes the segment of an edge already pointing at mergedNode (an earlier merge may
            // have rewired one); otherwise the last edge visited; null if the neighbor has no
            // edges.
            Segment segment = null;
            foreach (var targetEdge in neighbor.Edges) {
              if (ReferenceEquals(targetEdge.Target, mergedNode)) {
                segment = targetEdge.Segment;
                break;
              }
              segment = targetEdge.Segment;
            }
            mergedNode.MergeFrom(neighbor);
            // After MergeFrom has moved its links, this leaves the neighbor with no edges on
            // either side, so the pair added next is its only connection.
            neighbor.SeparateFromNeighbors();

            neighbor.AddEdgeIfNewNeighbor(
                new RoadLatticeEdge(mergedNode, segment, RoadLatticeEdge.Flags.None));
            mergedNode.AddEdgeIfNewNeighbor(
                new RoadLatticeEdge(neighbor, segment, RoadLatticeEdge.Flags.None));
          }
        }
        // The merged node goes into the quadtree only when the call returns that same node, so
        // later queries can find it.
        if (lattice.AddOrMergeNode(mergedNode) == mergedNode) {
          PointQuadTree.Add(GeometryUtils.RectFromPoint(mergedNode.IntLocation), mergedNode);
        }
      }
    }

    private static RectInt RectFromLine(Vector2Int a, Vector2Int b) {
      return GeometryUtils.MinMaxRect(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Max(a.x, b.x),
                                       Mathf.Max(a.y, b.y));
    }

    /// <summary>
    /// The tile column times the per-tile range gives x. The row is flipped against
    /// TileCoord.MaxValue for the zoom, so y grows opposite to tile Y. The result is shifted up to
    /// toZoom, so tile X = 2 with range R and a zoom difference of 3 starts at 16R. The default
    /// toZoom of -1 gives no shift.
    /// </summary>
    private static RectInt GetProjectedTileBounds(MapTile tile, int toZoom = -1) {
      // translate tile coordinates from Mercator tile coordinates into MxN world grid
      int minX = tile.TileCoord.X * GlobalCoordinate.PointInTileCoordinateRange;
      int minY = (Coord.TileCoord.MaxValue(tile.TileCoord.Zoom) - tile.TileCoord.Y)
          * GlobalCoordinate.PointInTileCoordinateRange;
      int maxX = minX + GlobalCoordinate.PointInTileCoordinateRange;
      int maxY = minY + GlobalCoordinate.PointInTileCoordinateRange;

      int zoomDifference = Mathf.Max(0, toZoom - tile.TileCoord.Zoom);
      return GeometryUtils.MinMaxRect(minX << zoomDifference, minY << zoomDifference,
                                         maxX << zoomDifference, maxY << zoomDifference);
    }
  }
}
