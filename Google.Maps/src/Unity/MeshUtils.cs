using Google.Maps.Util;

using System;

using UnityEngine;

namespace Google.Maps.Unity {
  /// <summary>
  /// The mesh utils class. This class contains utilities for Unity Meshes that are hard to implement using our own MeshBuilder class.
  /// </summary>
  /// <remarks>
  /// All methods in this class are static.
  /// </remarks>
  internal class MeshUtils {
    /// <summary>
    /// Combines the submeshes.
    /// </summary>
    /// <remarks>
    /// Unity provides no functionality to combine submeshes, so we implement our own.
    /// This method makes a few assumptions:
    /// - both source and target must have an active mesh.
    /// - both source and target must have exactly 2 submeshes.
    /// </remarks>
    /// <param name="target">
    /// The target, must have an active mesh.
    /// This game object gets its mesh overwritten by the combined mesh.
    /// </param>
    /// <param name="source">
    /// The source, must have an active mesh.
    /// </param>
    public static void CombineSubMeshes(GameObject target, GameObject source) {
      // Determine the transformation matrix to use when combining the meshes.
      // Our use case requires the meshes to be transformed into the target coordinate space,
      // so the following lines yield the right matrix for this purpose.
      var transformation = target.transform.worldToLocalMatrix * source.transform.localToWorldMatrix;

      // With this matrix, source vertices are expressed in the target's local space, so they
      // appear at the same world positions after merging.
      CombineSubmeshesWithTransform(target, source, transformation);
    }

    /// <summary>
    /// Combines the submeshes but doesn't try to transform the source mesh into the target space, but wants the user to designate a directional offset for it.
    /// </summary>
    /// <param name="target">
    /// The target, must have an active mesh.
    /// This game object gets its mesh overwritten by the combined mesh.
    /// </param>
    /// <param name="source">
    /// The source, must have an active mesh.
    /// </param>
    public static void CombineUntransformedSubMeshesWithOffset(GameObject target, GameObject source, Vector3 offset) {
      // Determine the transformation offset matrix to use when combining the meshes.
      var transformation = Matrix4x4.Translate(offset);

      // A pure translation: source vertices keep their own local coordinates and are only moved by
      // offset.
      CombineSubmeshesWithTransform(target, source, transformation);
    }

    /// <summary>
    /// Given a target game object to use as reference, combines two-submesh game objects into it
    /// </summary>
    /// <param name="target">Target.</param>
    /// <param name="source">Source.</param>
    /// <param name="transformation">Transformation.</param>
    public static void CombineSubmeshesWithTransform(GameObject target, GameObject source, Matrix4x4 transformation) {
      // Check if both source and target have mesh filters.
      var targetMF = target.GetComponent<MeshFilter>();
      var sourceMF = source.GetComponent<MeshFilter>();

      if (targetMF == null || sourceMF == null) {
        // Only the MeshFilter check gives a clear error; a filter with no mesh fails later with a
        // null reference.
        throw new ArgumentException("Both objects must have a MeshFilter component.");
      }

      // Grab target and source meshes.
      var targetMesh = targetMF.sharedMesh;
      var sourceMesh = sourceMF.sharedMesh;

      // Check if both source and target have exactly 2 submeshes.
      if (targetMesh.subMeshCount != 2 || sourceMesh.subMeshCount != 2) {
        throw new ArgumentException("Both objects must have exactly 2 submeshes.");
      }

      // Transform source vertices into target coordinate space.
      var sourceVertices = sourceMesh.vertices;
      var transformedSourceVertices = new Vector3[sourceVertices.Length];
      for (var i = 0; i < sourceVertices.Length; i++) {
        // MultiplyPoint3x4 ignores the projective row, which is enough for affine transforms like
        // these.
        transformedSourceVertices[i] = transformation.MultiplyPoint3x4(sourceVertices[i]);
      }

      // Combine vertices.
      var newVertices = Arrays.Concat<Vector3>(targetMesh.vertices, transformedSourceVertices);

      // Combine UV's of both meshes.      
      var sourceUVs = new System.Collections.Generic.List<Vector4>();
      var targetUVs = new System.Collections.Generic.List<Vector4>();
      // Only UV channel 0 is carried over; the combined mesh drops any other channels.
      sourceMesh.GetUVs(0, sourceUVs);
      targetMesh.GetUVs(0, targetUVs);
      targetUVs.AddRange(sourceUVs);

      // Combine normals.
      var newNormals = Arrays.Concat<Vector3>(targetMesh.normals, sourceMesh.normals);

      // Combine submeshes.
      var newTriangles = new[] {
        new int[targetMesh.GetTriangles(0).Length + sourceMesh.GetTriangles(0).Length],
        new int[targetMesh.GetTriangles(1).Length + sourceMesh.GetTriangles(1).Length],
      };

      // Primary submeshes first.
      targetMesh.GetTriangles(0).CopyTo(newTriangles[0], 0);
      // Source indices are shifted by the target vertex count, since source vertices follow the
      // target ones; with 100 target vertices, source index 0 becomes 100.
      Arrays.CopyIntArrayWithDelta(sourceMesh.GetTriangles(0), newTriangles[0], targetMesh.GetTriangles(0).Length, targetMesh.vertices.Length);

      // Secondary submeshes.
      targetMesh.GetTriangles(1).CopyTo(newTriangles[1], 0);
      Arrays.CopyIntArrayWithDelta(sourceMesh.GetTriangles(1), newTriangles[1], targetMesh.GetTriangles(1).Length, targetMesh.vertices.Length);

      // Vertices are set before subMeshCount and triangles, so later index checks see the full
      // vertex array.
      var newMesh = new Mesh {
        vertices = newVertices,
        normals = newNormals,
        subMeshCount = 2,
      };

      newMesh.SetUVs(0, targetUVs);
      newMesh.SetTriangles(newTriangles[0], 0);
      newMesh.SetTriangles(newTriangles[1], 1);
      newMesh.RecalculateBounds();

      // The target gets a new mesh; the old shared mesh is replaced, not changed in place.
      target.GetComponent<MeshFilter>().sharedMesh = newMesh;
    }
  }
}  // namespace
