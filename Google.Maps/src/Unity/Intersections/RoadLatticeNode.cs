/*
 * A road graph node at a global coordinate. Outgoing edges are held in a dictionary keyed by
 * target, so a node has at most one edge per neighbor. Connectivity is kept as pairs of edges, one
 * on each node, and MergeFrom and SeparateFromNeighbors update both sides. Type marks
 * tile-boundary nodes and their direct neighbors. Type and RefCount decide whether the node may be
 * removed.
 */
using Google.Maps.Feature;
using Google.Maps.Feature.Shape;
using System.Collections.Generic;
using Google.Maps.Util.Geometry;
using UnityEngine;

namespace Google.Maps.Unity.Intersections {
  public sealed class RoadLatticeNode {
    internal enum Source {
      Server,
      Client,
    }

    internal enum RoadLatticeNodeType {
      Standard,
      Boundary,
      BoundaryNeighbor,
    }

    internal readonly RoadLatticeNode.Source NodeSource;

    /// <summary>
    /// Read here only by IsAppropriateForRemovalFromLattice, where a boundary node with a nonzero
    /// count is kept.
    /// </summary>
    internal int RefCount;

    internal RoadLatticeNode(GlobalCoordinate globalCoordinate, Source source) {
      NodeSource = source;
      Type = RoadLatticeNodeType.Standard;
      GlobalCoordinate = globalCoordinate;
      RefCount = 0;
    }

    /// <summary>
    /// Inverse of LocationUID: the high 32 bits become x and the low 32 bits become y. For x=3 and
    /// y=5 the UID is 0x0000000300000005, and a UID whose high half is 0xFFFFFFFF gives x = -1
    /// again through the int cast.
    /// </summary>
    internal static Vector2Int LocationUIDToVector2Int(ulong locationUID) {
      int x = (int)(locationUID >> 32);
      int y = (int)(locationUID & 0xFFFFFFFFUL);
      return new Vector2Int(x, y);
    }

    internal RoadLatticeNodeType Type { get; private set; }

    public Vector2 Location => GlobalCoordinate.WorldSpaceCoordinates;

    public ulong LocationUID {
      get {
        // Concatenation of the 32b+32b ints representing the location
        uint xLocation, yLocation;
        xLocation = (uint) IntLocation.x;
        yLocation = (uint) IntLocation.y;
        // The casts to uint keep negative coordinates from sign-extending into the other half.
        return ((ulong)xLocation) << 32 | yLocation;
      }
    }

    internal Vector2Int IntLocation => GlobalCoordinate.MercatorCoordinates;
    internal GlobalCoordinate GlobalCoordinate { get; private set; }

    /// <summary>
    /// Each access builds a fresh list of targets, so callers can change edges while enumerating
    /// the result.
    /// </summary>
    public IEnumerable<RoadLatticeNode> Neighbors =>
        new RoadLatticeNodeNeighborsEnumerable(Edges);

    public IEnumerable<RoadLatticeEdge> Edges => _Edges.Values;

    public int NeighborCount => _Edges.Count;

    private readonly Dictionary<RoadLatticeNode, RoadLatticeEdge> _Edges
        = new Dictionary<RoadLatticeNode, RoadLatticeEdge>();

    /// <summary>
    /// Throws ArgumentException when there is no edge to target; call HasEdgeTo first when it may
    /// be missing.
    /// </summary>
    public RoadLatticeEdge EdgeTo(RoadLatticeNode target) {
      if (_Edges.TryGetValue(target, out RoadLatticeEdge foundEdge)) {
        return foundEdge;
      }
      var errorMessage = $"Node does not have an edge to node at location {Location}";
      throw new System.ArgumentException(errorMessage);
    }

    public bool HasEdgeTo(RoadLatticeNode target) {
      return _Edges.ContainsKey(target);
    }

    /// <summary>
    /// Replaces any existing edge to the same target, whereas AddEdgeIfNewNeighbor keeps the
    /// existing one.
    /// </summary>
    internal void AddEdgeUnconditional(RoadLatticeEdge edge) {
      if (ReferenceEquals(this, edge.Target)) {
        throw new System.ArgumentException("Trying to add self as neighbour");
      }
      _Edges[edge.Target] = edge;
    }
    internal void AddEdgeIfNewNeighbor(RoadLatticeEdge edge) {
      if (ReferenceEquals(this, edge.Target)) {
        throw new System.ArgumentException("Trying to add self as neighbour");
      }
      if (!_Edges.ContainsKey(edge.Target)) {
        _Edges[edge.Target] = edge;
      }
    }

    /// <summary>
    /// Atan2(x, y) measures the angle clockwise from +y: a neighbor due north gives 0, east gives
    /// pi/2, west gives -pi/2 and south gives pi.
    /// </summary>
    private float AngleToInRadians(RoadLatticeNode other) {
      var difference = other.Location - Location;
      return Mathf.Atan2(difference.x, difference.y);
    }

    private int CompareAngleTo(RoadLatticeNode n1, RoadLatticeNode n2) {
      return AngleToInRadians(n1).CompareTo(AngleToInRadians(n2));
    }

    /// <summary>
    /// With that angle, ascending order runs clockwise starting from due south (west, then north,
    /// then east).
    /// </summary>
    internal List<RoadLatticeNode> NeighborsSortedByAngle() {
      var neighbors = new List<RoadLatticeNode>(Neighbors);
      neighbors.Sort(CompareAngleTo);
      return neighbors;
    }

    /// <summary>
    /// Removes the edge only if this exact edge object is stored; a different edge to the same
    /// target is left in place and false is returned.
    /// </summary>
    internal bool RemoveEdge(RoadLatticeEdge edge) {
      if (_Edges.ContainsKey(edge.Target)) {
        var foundEdge = _Edges[edge.Target];
        if (ReferenceEquals(foundEdge, edge)) {
          _Edges.Remove(edge.Target);
          return true;
        }
      }
      return false;
    }

    private bool RemoveNeighbor(RoadLatticeNode neighbor) {
      return _Edges.Remove(neighbor);
    }

    /// <summary>
    /// Neighbors that are not already Boundary become BoundaryNeighbor; a Boundary neighbor keeps
    /// its type.
    /// </summary>
    internal void MarkOnTileBoundary() {
      Type = RoadLatticeNodeType.Boundary;
      foreach (var neighbor in Neighbors) {
        if (neighbor.Type != RoadLatticeNodeType.Boundary) {
          neighbor.Type = RoadLatticeNodeType.BoundaryNeighbor;
        }
      }
    }

    internal void OffsetOrigin(Vector2 offset) {
      GlobalCoordinate = GlobalCoordinate.CopyWithOffset(offset);
    }

    /// <summary>
    /// Moves the edges of source onto this node and rewires each neighbor's back-edge from source
    /// to this node. Edges from source to this node are skipped so no self-loop forms, and edges
    /// this node already has to the same neighbor win over those of source. Each neighbor must hold
    /// a back-edge to source, or the indexer lookup throws.
    /// </summary>
    internal void MergeFrom(RoadLatticeNode source) {
      if (ReferenceEquals(this, source)) {
        throw new System.ArgumentException("Merging RoadLatticeNode with itself");
      }

      foreach (var edge in source.Edges) {
        if (edge.Target == this) {
          continue;
        }
        AddEdgeIfNewNeighbor(edge);
        var sourceEdgeFromTarget = edge.Target._Edges[source];
        var targetEdgeToSource = sourceEdgeFromTarget.DuplicateWithNewTarget(this);

        // maintain the order of operations here to remain clear of issues that could arise
        // from a node not having any neighbors. It *shouldn't* ever happen, but let's be careful.
        edge.Target.AddEdgeIfNewNeighbor(targetEdgeToSource);
        edge.Target.RemoveNeighbor(source);
      }
    }

    public override string ToString() {
      return $"RoadLatticeNode: @{Location} EdgeCount={_Edges.Count}";
    }

    /// <summary>
    /// Copies the neighbor list before clearing, so the back-edges can still be removed afterwards;
    /// the node ends up with no edges on either side.
    /// </summary>
    internal void SeparateFromNeighbors() {
      var neighbors = new List<RoadLatticeNode>(Neighbors);
      _Edges.Clear();
      foreach (var neighbor in neighbors) {
        neighbor.RemoveNeighbor(this);
      }
    }

    /// <summary>
    /// Non-boundary nodes are always removable; boundary nodes are removable only at a RefCount of
    /// 0.
    /// </summary>
    internal bool IsAppropriateForRemovalFromLattice() {
      return Type != RoadLatticeNodeType.Boundary || RefCount == 0;
    }

    /// <summary>
    /// Keeps coordinate, source and type, but starts with no edges and a RefCount of 0.
    /// </summary>
    internal RoadLatticeNode CloneWithoutNeighbours() {
      return new RoadLatticeNode(GlobalCoordinate, NodeSource) {Type = Type};
    }
  }
}
