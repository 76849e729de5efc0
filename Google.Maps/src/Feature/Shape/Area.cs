using System;
using System.Collections.Generic;
using Google.Maps.Coord;
using Google.Maps.Util;
using static Google.Maps.Util.GeometryUtils;
using UnityEngine;
using Rect = Google.Maps.Coord.Rect;

namespace Google.Maps.Feature.Shape {
  /// <summary>
  /// Represents a 2D area which may be composed of multiple polygons, with arbitrary holes cut out. It can be used
  /// to represent land use (e.g. parks and forests) or water (lakes, oceans etc).
  /// 
  /// It is expressed as a set vertices (with metadata about groupings of vertices), and a triangulation (that is
  /// a list of triples of vertices).
  /// 
  /// All vertices are specified as 2D coordinates. For convenience, the class also supports recentering the area
  /// so that it fits nicely within a bounding box, and for these uses any metadata about the loops is also
  /// provided.
  /// </summary>
  public sealed class Area : MapFeatureShape, IEquatable<Area> {
    /// <summary>
    /// The vertices of the loops.
    /// </summary>
    public readonly Vector2[] Vertices;

    /// <summary>
    /// The end index of each loop of vertices. Loop j consists of
    /// Vertices[VertexBreaks[j - 1]], ..., Vertices[VertexBreaks[j] - 1], where the
    /// start is 0 if j=0.
    /// </summary>
    public readonly int[] VertexBreaks;
    /// <summary>
    /// The indices to the triangulation, consisting of triples of vertices. The i'th triangle has vertices at
    /// Vertices[Triangles[3 * i]], Vertices[Triangles[3 * i + 1]] and Vertices[Triangles[3 * i + 2]]. All triangles
    /// are will be winded counter-clockwise. If the mesh is concave (not supported by some usages of this, such as
    /// Unity2DMesh.AreaMesh) you may encounter degenerate triangles (where the three vertices are collinear), so always
    /// perform a robust check when treating this as an indexed list of triangles.
    /// </summary>
    public readonly int[] Triangles;

    /// <summary>
    /// The order in which to draw
    /// </summary>
    public readonly int ZOrder;

    /// <summary>
    ///  For each vertex v, vertex of the loop gives the index of the next vertex in the loop.
    ///  Thus NextVertexInLoop[v] == w does NOT guarantee an edge between v and w as it would  if the relationship was
    ///  mutual. To use this to determine which edges are non-internal (that is an edge is an edge of at least one
    ///  triangle in the triangulation) the following invariant MUST hold:
    ///  NextVertexInLoop[v] == w => there exists a triangle with indices v, w and one other index.
    /// </summary>
    private readonly int[] NextVertexInLoop;

    /// <summary>
    /// Tells us if an edge is an external edge
    /// </summary>
    public readonly bool[] ExternalEdges;

    /// <summary>
    /// Construct a new area.
    /// </summary>
    /// <param name="recenter">Whether or not to recenter the mesh</param>
    public Area(ICollection<Vector2> vertices, ICollection<int> vertexBreaks, ICollection<int> triangles,
       int zOrder, bool recenter)
        : this(vertices, vertexBreaks, triangles, new bool[vertices.Count], zOrder, recenter) {
    }

    /// <summary>
    /// Construct a new area.
    /// </summary>
    /// <param name="recenter">Whether or not to recenter the mesh</param>
    public Area(ICollection<Vector2> vertices, ICollection<int> vertexBreaks, ICollection<int> triangles,
      ICollection<bool> externalEdges, int zOrder, bool recenter) {
      // Make copies of everything here so that they are immutable.
      Vertices = new Vector2[vertices.Count];
      // Vertices is copied before NextVertexInLoop is built and before MakeAnticlockwise runs;
      // both rely on this array being final in length.
      vertices.CopyTo(Vertices, 0);

      // ExternalEdges is expected to have one flag per vertex, the flag for the edge starting at
      // that vertex. MakeAnticlockwise reverses it in step with Vertices, so it must be filled
      // first.
      ExternalEdges = new bool[externalEdges.Count];
      externalEdges.CopyTo(ExternalEdges, 0);

      // We append a value to VertexBreaks to avoid special casing the calculation of NextVertexInLoop
      // for the last loop.
      var mutableVertexBreaks = new List<int>(vertexBreaks);
      // A final break equal to the vertex count guarantees that every vertex lies in some loop. It
      // is added only if it is missing, so a caller that already supplied it does not get a
      // duplicate, empty loop.
      if (mutableVertexBreaks.Count == 0 ||
          mutableVertexBreaks[mutableVertexBreaks.Count - 1] != Vertices.Length) {
        mutableVertexBreaks.Add(Vertices.Length);
      }

      VertexBreaks = new int[mutableVertexBreaks.Count];
      mutableVertexBreaks.CopyTo(VertexBreaks);

      NextVertexInLoop = new int[vertices.Count];
      int currentBreakIndex = 0;

      // For first iteration of the loop.
      int startOfCurrentLoop = 0;

      for (int i = 0; i < vertices.Count; i++) {
        int nextVertex = i + 1;
        // Breaks that close empty loops (repeated or zero breaks) are skipped.
        while (VertexBreaks[currentBreakIndex] < nextVertex) {
          currentBreakIndex += 1;
        }
        // Wraps the last vertex of each loop back to its first. For breaks [3,5], the links are
        // 0→1, 1→2, 2→0, 3→4, 4→3.
        if (VertexBreaks[currentBreakIndex] == (nextVertex)) {
          currentBreakIndex += 1;
          // Go back to the start of the current loop.
          nextVertex = startOfCurrentLoop;
          startOfCurrentLoop = i + 1;
        }

        NextVertexInLoop[i] = nextVertex;
      }

      Triangles = new int[triangles.Count];
      triangles.CopyTo(Triangles, 0);
      // This must run after NextVertexInLoop is built, because it uses the loop links to decide
      // which loops to reverse. Reversing changes only the order of vertices inside a loop, so the
      // link array stays valid by position.
      MakeAnticlockwise();

      ZOrder = zOrder;
      if (recenter) {
        // Recenter must come last so that the winding test runs on the coordinates as given. The
        // test does not depend on translation, but the vertex order must already be fixed.
        Recenter();
      }
    }

    #region MapFeatureShape

    protected override Bounds CalculateLocalBoundingBox() {
      return VerticesToBounds(Vertices);
    }

    #endregion

    /// <summary>
    /// Create an empty area.
    /// </summary>
    public static Area Empty() {
      // The constructor adds the closing break, so VertexBreaks is [0]; IsEmpty ignores breaks
      // and returns true for this area.
      return new Area(new Vector2[0], new int[0], new int[0], 0, true);
    }

    public bool IsEmpty() {
      return Vertices.Length == 0 && Triangles.Length == 0;
    }

    /// <summary>
    /// Return whether {v1, v2} is an external edge, that is whether one of the vertices follows the other in
    /// its loop.</summary>
    /// <returns>True if the edge is attached to exactly one triangle</returns>
    public bool IsEdgeExternal(int v1, int v2) {
      // This treats the pair as unordered, so it works whichever way round the loop the triangle
      // visits the edge.
      return NextVertexInLoop[v1] == v2 ||
             NextVertexInLoop[v2] == v1;
    }

    /// <summary>
    /// Move all vertices of the geometry by offset. This does NOT move the origin.
    /// </summary>
    /// <param name="offset"></param>
    protected override void TranslateGeometry(Vector2 offset) {
      for (int v = 0; v < Vertices.Length; v++) {
        // Origin is not changed here; callers pair this with TranslateOrigin to keep world
        // positions the same (see Recenter).
        Vertices[v] += offset;
      }
    }

    public override string ToString() {
      return string.Format(
          "{{v:{0} o:{1} t:{2} b:{3}, z:{4}}}",
          Arrays.ArrayToString(",", Vertices),
          Origin,
          Arrays.ArrayToString(",", Triangles),
          Arrays.ArrayToString(",", VertexBreaks),
          ZOrder);
    }

    /// <summary>
    /// Combines the given areas into a single area.
    /// </summary>
    public static Area CombineAreas(Area[] areas, int zOrder = 0,
        bool recenter = true) {
      int totalVertices = 0;
      int totalTriangles = 0;
      int totalVertexBreaks = 0;

      foreach (var arg in areas) {
        totalVertices += arg.Vertices.Length;
        totalTriangles += arg.Triangles.Length;
        totalVertexBreaks += arg.VertexBreaks.Length;
      }

      Vector2[] vertices = new Vector2[totalVertices];
      int[] triangles = new int[totalTriangles];
      int[] vertexBreaks = new int[totalVertexBreaks];
      bool[] externalEdges = new bool[totalVertices];

      int verticesIndex = 0;
      int trianglesIndex = 0;
      int vertexBreaksIndex = 0;

      for (int i = 0; i < areas.Length; i++) {
        var currentArea = areas[i];
        for (int j = 0; j < currentArea.Vertices.Length; j++) {
          // Each vertex is baked into world space by adding its area's Origin, because the
          // combined area starts with a zero origin.
          vertices[j + verticesIndex] = currentArea.Vertices[j] + currentArea.Origin;
          externalEdges[j + verticesIndex] = currentArea.ExternalEdges[j];
        }

        // Each triangle index is shifted by the number of vertices already copied. For example,
        // the second area's index 0 becomes the first area's vertex count.
        Arrays.CopyIntArrayWithDelta(currentArea.Triangles, triangles, trianglesIndex, verticesIndex);

        // Breaks are shifted by the same amount, so each source area's closing break stays the end
        // of its own loops within the combined arrays.
        Arrays.CopyIntArrayWithDelta(currentArea.VertexBreaks, vertexBreaks, vertexBreaksIndex, verticesIndex);

        verticesIndex += currentArea.Vertices.Length;
        trianglesIndex += currentArea.Triangles.Length;
        vertexBreaksIndex += currentArea.VertexBreaks.Length;
      }
      // recenter is false here so that the constructor's winding fix-up runs on the world
      // coordinates; the optional recenter then happens once at the end.
      var mesh = new Area(
          vertices: vertices,
          vertexBreaks: vertexBreaks,
          externalEdges: externalEdges,
          triangles: triangles,
          zOrder: zOrder,
          recenter: false);
      if (recenter) {
        mesh.Recenter();
      }
      return mesh;
    }

    /// <summary>
    /// Rescale all coordinates in this shape by the given scale. The shape's origin and bounding box will
    /// be correctly recalculated to remain consistent with the scaled points.
    /// </summary>
    public void RescaleCoordinates(float scale) {
      // The origin is scaled together with the vertices, so the world positions Origin + v are all
      // scaled about world zero.
      Origin = Origin * scale;

      for (int i = 0; i < Vertices.Length; i++) {
        Vertices[i] = Vertices[i] * scale;
      }
      InvalidateBoundingBox();
    }

    #region IEquatable

    public override bool Equals(object obj) {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      return obj is Area && Equals((Area)obj);
    }

    public bool Equals(Area other) {
      if (ReferenceEquals(null, other)) return false;
      // Origin is not compared, so two equal shapes placed in different positions count as equal.
      if (ReferenceEquals(this, other)) return true;
      // Note: We don't compare origins here, since the vertices are always translated to be centered at the origin
      // (via Recenter).
      return Arrays.AreEqual(Vertices, other.Vertices, Vector2Comparer.Default)
          && Arrays.AreEqual(VertexBreaks, other.VertexBreaks)
          && Arrays.AreEqual(Triangles, other.Triangles)
          && ZOrder == other.ZOrder;
    }

    public override int GetHashCode() {
      unchecked {
        // Vertices are hashed by count only, since Equals compares them with a custom comparer;
        // breaks and triangles are hashed by content.
        var hashCode = (Vertices != null ? Vertices.Length : 0);
        hashCode = (hashCode * 397) ^ (VertexBreaks != null ? HashInts(VertexBreaks) : 0);
        hashCode = (hashCode * 397) ^ (Triangles != null ? HashInts(Triangles) : 0);
        hashCode = (hashCode * 397) ^ ZOrder;
        return hashCode;
      }
    }

    private static int HashInts(int[] values) {
      unchecked {
        int hash = values.Length;
        foreach (var value in values) {
          hash = hash * 31 + value;
        }
        return hash;
      }
    }

    #endregion

    [VisibleForTesting]
    internal enum WindingOrder {
      Clockwise,
      Anticlockwise,
      Degenerate,
    }

    /// <summary>
    /// Check the winding order of the triangle (v1, v2, v3) in the x-y plane, using the sign of the cross
    /// product of two of its edges. Triangles whose cross product is (nearly) zero are degenerate.
    /// </summary>
    [VisibleForTesting]
    internal static WindingOrder GetTriangleWindingOrder(
        Vector2 v1, Vector2 v2, Vector2 v3) {
      // Ignore the y-coordinate as we always do this test in the x-y plane.
      Vector3 firstEdge = new Vector3(v2.x - v1.x, 0, v2.y - v1.y);
      Vector3 secondEdge = new Vector3(v3.x - v1.x, 0, v3.y - v1.y);
      Vector3 crossProduct = Vector3.Cross(firstEdge, secondEdge);

      // Mathf.Epsilon is the smallest positive float, so only exactly or almost exactly collinear
      // triangles are reported as degenerate.
      if (crossProduct.sqrMagnitude < Mathf.Epsilon) {
        return WindingOrder.Degenerate;
      }

      // A positive y cross product means clockwise in this x-z convention, when viewed from +y.
      return crossProduct.y > 0 ? WindingOrder.Clockwise
          : WindingOrder.Anticlockwise;
    }

    private void SwapVertices(ref Vector2 vertex1, ref Vector2 vertex2,
        ref int index1, ref int index2) {
      var temp_vertex = vertex1;
      vertex1 = vertex2;
      vertex2 = temp_vertex;

      var temp_index = index1;
      index1 = index2;
      index2 = temp_index;
    }

    private sealed class EdgeSequenceListBuilder {
      private List<EdgeSequence> edgeSequences;
      private List<Vector2> currentSequence;

      public EdgeSequenceListBuilder() {
        edgeSequences = new List<EdgeSequence>();
        currentSequence = new List<Vector2>();
      }

      public void AddVertex(Vector2 vertex) {
        currentSequence.Add(vertex);
      }

      public void TerminateSequence() {
        // Sequences with a single vertex are dropped, so every returned sequence has at least one
        // edge.
        if (currentSequence.Count > 1) {
          edgeSequences.Add(new EdgeSequence(currentSequence));
        }
        currentSequence = new List<Vector2>();
      }

      public List<EdgeSequence> GetEdgeSequences() {
        return edgeSequences;
      }
    }

    public sealed class EdgeSequence {
      public readonly List<Vector2> Vertices;

      public EdgeSequence(List<Vector2> vertices) {
        Vertices = vertices;
      }
    }

    public List<EdgeSequence> GenerateBoundaryEdges() {
      var edgeSequenceListBuilder = new EdgeSequenceListBuilder();

      int currentBreakIndex = 0;
      int startOfCurrentLoop = 0;

      for (int i = 0; i < Vertices.Length; i++) {

        edgeSequenceListBuilder.AddVertex(Vertices[i] + Origin);

        // A loop's first vertex is appended again at its end, so each loop is returned as a closed
        // polyline, e.g. [a,b,c,a].
        if (VertexBreaks[currentBreakIndex] == i+1) {
          edgeSequenceListBuilder.AddVertex(Vertices[startOfCurrentLoop] + Origin);
          edgeSequenceListBuilder.TerminateSequence();
          currentBreakIndex += 1;
          startOfCurrentLoop = i + 1;
        }

      }

      return edgeSequenceListBuilder.GetEdgeSequences();
    }

    public List<EdgeSequence> GenerateExternalBoundaryEdges() {
      var edgeSequenceListBuilder = new EdgeSequenceListBuilder();

      int currentBreakIndex = 0;
      int startOfCurrentLoop = 0;

      for (int i = 0; i < Vertices.Length; i++) {

        edgeSequenceListBuilder.AddVertex(Vertices[i] + Origin);

        // A vertex whose outgoing edge is not external ends the current run. The vertex is kept as
        // the end point of the run before it.
        if (!ExternalEdges[i]) {
          edgeSequenceListBuilder.TerminateSequence();
        }

        if (VertexBreaks[currentBreakIndex] == i+1) {
          // A loop is closed back to its start only if its last edge is external. Otherwise the
          // run ends at the last vertex.
          if (ExternalEdges[i]) {
            edgeSequenceListBuilder.AddVertex(Vertices[startOfCurrentLoop] + Origin);
          }
          edgeSequenceListBuilder.TerminateSequence();
          startOfCurrentLoop = i + 1;
          currentBreakIndex += 1;
        }

      }

      return edgeSequenceListBuilder.GetEdgeSequences();
    }

    /// <summary>
    /// Returns index of vertex after index in loop, accounting for loop wrap-around
    /// </summary>
    /// <param name="index"></param>
    internal int getNextVertexInLoop(int index) {
      return NextVertexInLoop[index];
    }
    /// <summary>
    /// Makes the triangulation anti-clockwise.
    /// First, each clockwise triangle has its first two indices swapped.
    /// Then, every loop that contains a vertex whose loop successor precedes it in a non-degenerate
    /// triangle is reversed:
    ///  1. The order of the loop's vertices (and external edge flags) is reversed:
    ///     abcdef -> fedcba
    ///     and the triangle indices are remapped so that they still point at the same vertices.
    ///  2. As an external edge flag belongs to the edge starting at its vertex, the reversed
    ///     flags are rotated by one to stay with their edges.
    /// </summary>
    private void MakeAnticlockwise() {
      int[] vertexOrdering = new int[Vertices.Length];
      bool[] reversed = new bool[Vertices.Length];
      for (int i = 0; i < Vertices.Length; i++) {
        vertexOrdering[i] = i;
      }
      for (int i = 0; i < Triangles.Length; i += 3) {
        int index1 = Triangles[i];
        int index2 = Triangles[i+1];
        int index3 = Triangles[i+2];
        var vertex1 = Vertices[index1];
        var vertex2 = Vertices[index2];
        var vertex3 = Vertices[index3];

        WindingOrder windingOrder = GetTriangleWindingOrder(vertex1, vertex2, vertex3);
        // Swapping the first two indices reverses the triangle's winding. Degenerate triangles are
        // left as they are.
        if (windingOrder == WindingOrder.Clockwise) {
            Triangles[i] = index2;
            Triangles[i + 1] = index1;
            continue;
        }
      }
      for (int i = 0; i < Triangles.Length; i += 3) {
        int index1 = Triangles[i];
        int index2 = Triangles[i+1];
        int index3 = Triangles[i+2];
        var vertex1 = Vertices[index1];
        var vertex2 = Vertices[index2];
        var vertex3 = Vertices[index3];

        WindingOrder windingOrder = GetTriangleWindingOrder(vertex1, vertex2, vertex3);
        if (windingOrder == WindingOrder.Degenerate) {
            continue;
        }
        // Check if it's going the wrong way
        if (NextVertexInLoop[index2] == index1) {
            reversed[index2] = true;
        }
        if (NextVertexInLoop[index3] == index2) {
            reversed[index3] = true;
        }
        if (NextVertexInLoop[index1] == index3) {
            reversed[index1] = true;
        }
      }
      for (int i = 0, nextBreak = 0; i < VertexBreaks.Length; i++) {
        int currentBreak = nextBreak;
        nextBreak = VertexBreaks[i];
        bool isReversed = false;
        for (int j = currentBreak; j < nextBreak; j++) {
          if (reversed[j]) {
            isReversed = true;
            break;
          }
        }

        if (isReversed) {
          // The loop is reversed in place. vertexOrdering is reversed in step so that it maps each
          // old index to the new position of that vertex.
          Array.Reverse(Vertices, currentBreak, nextBreak - currentBreak);
          Array.Reverse(ExternalEdges, currentBreak, nextBreak - currentBreak);
          Array.Reverse(vertexOrdering, currentBreak, nextBreak - currentBreak);
          // After the reversal, each flag sits on the vertex at the other end of its edge.
          // Rotating left by one puts it back on the edge's new start vertex.
          bool tempExternalBool = ExternalEdges[currentBreak];
          for (int j = currentBreak; j < nextBreak-1; j++) {
            ExternalEdges[j] = ExternalEdges[j+1];
          }
          ExternalEdges[nextBreak-1] = tempExternalBool;
        }
      }
      for (int i = 0; i < Triangles.Length; i++) {
        // Indices are remapped once, after all loops are reversed. Doing it earlier would remap
        // indices that are still being tested.
        Triangles[i] = vertexOrdering[Triangles[i]];
      }
    }
  }
}
