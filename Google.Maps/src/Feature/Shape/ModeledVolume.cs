using System.Collections.Generic;
using UnityEngine;

namespace Google.Maps.Feature.Shape {
  using Coord;

  /// <summary>
  /// A shape made up from triangle meshes, used to represent the shape of a modeled structure.
  /// 
  /// Mesh data is generated server side.
  /// </summary>
  public sealed class ModeledVolume : MapFeatureShape {
    /// <summary>
    /// The vertices of all the meshes in this structure.
    /// </summary>
    public readonly Vector3[] Vertices;

    /// <summary>
    /// The end index to each mesh.
    /// </summary>
    public readonly int[] VertexBreaks;

    /// <summary>
    /// The indices to the triangulations.
    /// </summary>
    public readonly int[] Triangles;

    /// <summary>
    /// Initializes a new instance of the <see cref="ModeledVolume"/> class.
    /// </summary>
    /// <param name="vertices">The vertices of all the meshes.</param>
    /// <param name="vertexBreaks">Sequence of end indices for each mesh.</param>
    /// <param name="triangles">Sequence of indices into <paramref name="vertices"/> describing the triangulation of the meshes.</param>
    public ModeledVolume(ICollection<Vector3> vertices, ICollection<int> vertexBreaks, ICollection<int> triangles) {
      Vertices = new Vector3[vertices.Count];
      vertices.CopyTo(Vertices, 0);
      VertexBreaks = new int[vertexBreaks.Count];
      vertexBreaks.CopyTo(VertexBreaks, 0);
      Triangles = new int[triangles.Count];
      triangles.CopyTo(Triangles, 0);

      // Recentering changes only x and z, so heights are kept exactly as given.
      Recenter();
    }

    #region MapFeatureShape
    protected override void TranslateGeometry(Vector2 offset) {
      // 2D offsets move x and z only; y is the vertical axis and is never changed.
      var threeDOffset = new Vector3(offset.x, 0, offset.y);
      for (int v = 0; v < Vertices.Length; v++) {
        Vertices[v] += threeDOffset;
      }
    }

    protected override Bounds CalculateLocalBoundingBox() {
      return VerticesToBounds(Vertices);
    }
    #endregion
  }
}
