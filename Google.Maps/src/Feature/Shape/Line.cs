using System.Collections.Generic;
using Google.Maps.Coord;
using Google.Maps.Util;
using UnityEngine;
using Rect = Google.Maps.Coord.Rect;

namespace Google.Maps.Feature.Shape {
  /// <summary>
  /// Represents a 2D line with arbitrary vertices and a shared z order.
  /// 
  /// Used to represent a road, path, railway line, etc.
  /// </summary>
  public sealed class Line {
    // 0.01*256 = 2.56 meters, which should be be good enough to cope with bugs related to inaccurate
    // floating point calculations. We use this when trying to determine if a vertex is on the boundary of
    // the tile.
    const float BoundaryEpsilon = 0.01f;
    /// <summary>
    /// The tile boundary test assumes tile-local coordinates on a 0 to 256 square. With an epsilon
    /// of 0.01, a vertex at x = 255.995 counts as being on the boundary.
    /// </summary>
    const float CanonicalTileSize = 256.0f;

    /// <summary>Gets vertex coordinates.</summary>
    public readonly Vector2[] Vertices;

    /// <summary>Gets vertex integer coordinates.</summary>
    internal readonly Vector2Int[] IntVertices;

    private readonly bool[] VertexOnTileBoundary;

    /// <summary>Gets z order.</summary>
    public readonly int ZOrder;

    /// <summary>
    /// Initializes a new instance of the <see cref="Line"/> class.
    /// </summary>
    /// <param name="vertices">The vertices.</param>
    /// <param name="intVertices">Vertex integer coordinates.</param>
    /// <param name="zOrder">The z order.</param>
    private Line(ICollection<Vector2> vertices, ICollection<Vector2Int> intVertices, int zOrder) {
      Vertices = new Vector2[vertices.Count];
      IntVertices = new Vector2Int[intVertices.Count];
      vertices.CopyTo(Vertices, 0);
      intVertices.CopyTo(IntVertices, 0);
      // This runs in the constructor, before any recentering or translation, so the flags describe
      // the coordinates as given and are never recomputed.
      VertexOnTileBoundary = FindBoundaryVertices(
         vertices: Vertices, boundsSize: CanonicalTileSize, epsilon: BoundaryEpsilon);
      ZOrder = zOrder;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Line"/> class.
    /// </summary>
    /// <param name="vertices">The vertices.</param>
    /// <param name="zOrder">The z order.</param>
    public Line(ICollection<Vector2> vertices, int zOrder)
      : this(vertices, new Vector2Int[vertices.Count], zOrder) {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Line"/> class.
    /// </summary>
    /// <param name="vertices">The vertices in global pixel coordinates.</param>
    /// <param name="zOrder">The z order.</param>
    internal Line(ICollection<GlobalCoordinate> vertices, int zOrder)
        : this(ExtractFloatVertices(vertices), ExtractIntVertices(vertices), zOrder) {
    }

    /// <summary>Extract integer vertex coordinates from global coordinates.</summary>
    /// <param name="vertices">The global coordinates vertices.</param>
    /// <returns>Integer vertex coordinates.</returns>
    private static ICollection<Vector2Int> ExtractIntVertices(ICollection<GlobalCoordinate> vertices) {
        var intVertices = new Vector2Int[vertices.Count];
        int index = 0;
        foreach (var vertex in vertices) {
            // Exact integer Mercator coordinates are kept alongside the float world-space ones.
            intVertices[index] = vertex.MercatorCoordinates;
            index++;
        }
        return intVertices;
    }

    /// <summary>Extract floating point vertex coordinates from global coordinates.</summary>
    /// <param name="vertices">The global coordinates vertices.</param>
    /// <returns>Floating point vertex coordinates.</returns>
    private static ICollection<Vector2> ExtractFloatVertices(ICollection<GlobalCoordinate> vertices) {
        var floatVertices = new Vector2[vertices.Count];
        int index = 0;
        foreach (var vertex in vertices) {
            floatVertices[index] = vertex.WorldSpaceCoordinates;
            index++;
        }
        return floatVertices;
    }

    internal bool IsIndexedVertexOnTileBoundary(int index) {
      // Indexed by vertex position; the value is fixed when the line is built.
      return VertexOnTileBoundary[index];
    }

    internal void TranslateGeometry(Vector2 offset) {
      for (int v = 0; v < Vertices.Length; v++) {
        Vertices[v] += offset;
      }
    }

    internal void RescaleCoordinates(float scale) {
      for (int v = 0; v < Vertices.Length; v++) {
        Vertices[v] *= scale;
      }
    }

    internal Bounds CalculateLocalBoundingBox() {
      // Empty lines give a zero-size box at the local origin.
      return MapFeatureShape.VerticesToBounds(Vertices);
    }

    private bool[] FindBoundaryVertices(Vector2[] vertices, float boundsSize, float epsilon) {
      var isVertexOnTileBoundary = new bool[Vertices.Length];
      for (int i = 0; i < vertices.Length; i++) {
        var vertex = Vertices[i];
        // Check x and y edges.
        isVertexOnTileBoundary[i] =
            Mathf.Abs(vertex.x) < epsilon || Mathf.Abs(vertex.x - boundsSize) < epsilon ||
            Mathf.Abs(vertex.y) < epsilon || Mathf.Abs(vertex.y - boundsSize) < epsilon;
      }
      return isVertexOnTileBoundary;
    }

    internal Line Clone() {
      var copiedVertices = (Vector2[])Vertices.Clone();
      // The copy keeps the integer coordinates and the boundary flags of this line.
      var copy = new Line(copiedVertices, (Vector2Int[])IntVertices.Clone(), ZOrder);
      VertexOnTileBoundary.CopyTo(copy.VertexOnTileBoundary, 0);
      return copy;
    }
  }
}
