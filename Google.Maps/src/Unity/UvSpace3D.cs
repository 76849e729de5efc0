using UnityEngine;

namespace Google.Maps.Unity {
  /// <summary>
  /// Represents an origin and a u-and-v direction, where
  /// v is always orthogonal with the xz plane (it corresponds with altitude)
  /// and u is orthogonal with v.
  /// Any point in space (uv-space) can be mapped to uv-coords when entered
  /// into the UvForVertex function.
  /// </summary>
  internal class UvSpace3D {
    public readonly static UvSpace3D Default = new UvSpace3D(Vector3.zero, Vector3.right, Vector3.forward);
    public Vector3 Origin;
    public Vector3 UAxis;
    public Vector3 VAxis;

    public UvSpace3D(Vector3 origin, Vector3 uAxis, Vector3 vAxis) {
      Origin = origin;
      UAxis = uAxis;
      VAxis = vAxis;
    }

    /// <summary>
    /// Calculates coordinates of the given vertex position in this uv-space.
    /// </summary>
    /// <returns>The uv for vertex.</returns>
    /// <param name="vertex">Vertex.</param>
    public Vector2 UvForVertex(Vector3 vertex) {
      // Calculate a vector from the origin to the vertex.
      Vector3 localVertex = vertex - Origin;
      // Calculate the vertex position along U and V axes.
      float uPos = Vector3.Dot(localVertex, UAxis) / UAxis.sqrMagnitude;
      // Dividing by the squared length gives the projection in units of the axis length, so an
      // axis of length 2 halves the coordinates.
      float vPos = Vector3.Dot(localVertex, VAxis) / VAxis.sqrMagnitude;
      return new Vector2(uPos, vPos);
    }
  } // class UvSpace3d
} // namespace
