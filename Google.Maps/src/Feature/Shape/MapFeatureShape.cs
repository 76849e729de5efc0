using System.Collections.Generic;
using Google.Maps.Coord;
using UnityEngine;
using Rect = Google.Maps.Coord.Rect;

namespace Google.Maps.Feature.Shape {
  /// <summary>
  /// Represents a generic geometric shape.
  /// </summary>
  public abstract class MapFeatureShape {
    public Vector2 Origin { get; protected set; }
    private Bounds CachedBoundingBox;
    private bool BoundingBoxValid;

    /// <summary>
    /// A subclass must implement this to make sure all the vertices contained in the shape are translated by the
    /// specified offset. A class is NOT expected to implement this in a way that propagates to any child shapes.
    /// </summary>
    /// <param name="offset">Offset to move all the vertices by</param>
    protected abstract void TranslateGeometry(Vector2 offset);
    /// <summary>
    /// A subclass must implement this to get the bounding box for the shape relative to the shape origin.
    /// </summary>
    protected abstract Bounds CalculateLocalBoundingBox();

    /// <summary>
    /// Create a new shape.
    ///
    /// The origin will be initialized as Vector2.zero, and the bounding box will be invalidated.
    /// </summary>
    protected MapFeatureShape() {
      Origin = Vector2.zero;
      InvalidateBoundingBox();
    }

    /// Returns a bounding box of the shape, taking into account any translation of the origin.
    public Bounds BoundingBox {
      get {
        if (!BoundingBoxValid) {
          CachedBoundingBox = CalculateLocalBoundingBox();
          // Local bounds lie in the x-z plane, so the 2D origin is added on x and z, with y
          // unchanged.
          CachedBoundingBox.center += new Vector3(Origin.x, 0.0f, Origin.y);
          BoundingBoxValid = true;
        }
        return CachedBoundingBox;
      }
    }

    /// <summary>
    /// Recenter the shape around its origin.
    ///
    /// This will translate all vertices until the shapes bounding box is to be centered about the shapes origin,
    /// without moving the origin itself (having no visible effect). This can help with floating point precision
    /// issues by reducing the magnitude coordinates of vertices.
    ///
    /// This will also invalidate the bounding box of the shape.
    /// </summary>
    protected void Recenter() {
      var boundingBox = CalculateLocalBoundingBox();
      var encapsulatingCentre = new Vector2(boundingBox.center.x, boundingBox.center.z);
      // Move the vertices to the centre and compensate with the origin.
      TranslateGeometry(-encapsulatingCentre);
      TranslateOrigin(encapsulatingCentre);
    }

    /// <summary>
    /// Translate the origin by the given offset.
    ///
    /// This will also invalidate any cached bounding boxes.
    /// </summary>
    /// <param name="offset">Offset to translate origin by.</param>
    public void TranslateOrigin(Vector2 offset) {
      Origin += offset;
      // Any change to the origin must invalidate the cache, because BoundingBox includes the
      // origin.
      InvalidateBoundingBox();
    }

    /// <summary>
    /// Invalidates the cached bounding box for this shape, as it either is no longer valid,
    /// or it is not known to be valid.
    ///
    /// This should be called every time any geometric coordinate in the shape is altered.
    /// </summary>
    protected void InvalidateBoundingBox() {
      if (BoundingBoxValid) {
        BoundingBoxValid = false;
      }
    }

    public static Bounds VerticesToBounds(IEnumerable<Vector3> vertices) {
      var firstIteration = true;
      var encapsulatingBoundingBox = new Bounds();
      foreach (Vector3 vertex in vertices) {
        var tempVertex = new Vector3(vertex.x, vertex.y, vertex.z);
        if (firstIteration) {
          firstIteration = false;
          // Starting from the first vertex keeps the default box at the origin out of the result.
          // With no vertices, a zero-size box at the origin is returned.
          encapsulatingBoundingBox = new Bounds(tempVertex, Vector3.zero);
          continue;
        }

        encapsulatingBoundingBox.Encapsulate(tempVertex);
      }

      return encapsulatingBoundingBox;
    }

    public static Bounds VerticesToBounds(IEnumerable<Vector2> vertices) {
      var firstIteration = true;
      var encapsulatingBoundingBox = new Bounds();
      foreach (Vector2 vertex in vertices) {
        // 2D y maps to 3D z, the same x-z plane convention used throughout.
        var tempVertex = new Vector3(vertex.x, 0, vertex.y);
        if (firstIteration) {
          firstIteration = false;
          encapsulatingBoundingBox = new Bounds(tempVertex, Vector3.zero);
          continue;
        }

        encapsulatingBoundingBox.Encapsulate(tempVertex);
      }

      return encapsulatingBoundingBox;
    }
  }
}
