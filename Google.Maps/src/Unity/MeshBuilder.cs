using System.Collections.Generic;

using UnityEngine;

namespace Google.Maps.Unity {
  /// <summary>
  /// The mesh builder class allows us to build our own mesh without using Unity's mesh API. This
  /// prevents the memory copy and cloning done by the Mesh.* API functions which otherwise
  /// adds an extreme amount of memory churn.
  /// </summary>
  internal sealed class MeshBuilder {
    // Maximum Vertex count per mesh. This is a limitation on the GPU side.
    const int MaxVertices = 65000;
    // Maximum number of UV channels allowed per mesh.
    const int MaxUVChannels = 8;

    // Managed lists.
    private readonly List<Vector3> Vertices;
    /// <summary>
    /// Normals are optional; when none are added, GenerateMesh recalculates them instead of setting
    /// them.
    /// </summary>
    private readonly List<Vector3> Normals;
    /// <summary>
    /// One slot per channel up to MaxUVChannels; a slot stays null until the first AddUV on that
    /// channel, so unused channels cost nothing.
    /// </summary>
    private readonly List<Vector4>[] UVs;
    /// <summary>
    /// One index list per submesh; the array length fixes the submesh count for the builder's
    /// lifetime.
    /// </summary>
    private readonly List<int>[] Triangles;

    /// <summary>
    /// Create a MeshBuilder with the specified number of Submeshes.
    /// </summary>
    /// <param name="subMeshCount">The number of submeshes.</param>
    private MeshBuilder(int subMeshCount) {
      // Unity meshes must have at least one submesh.
      if (subMeshCount < 1) {
        // A count of zero or less is raised to one rather than rejected.
        subMeshCount = 1;
      }

      // Allocate Vectors and point lists.
      Vertices = new List<Vector3>();
      Normals = new List<Vector3>();
      Triangles = new List<int>[subMeshCount];
      for (var i = 0; i < subMeshCount; i++) {
        Triangles[i] = new List<int>();
      }

      // Allocate UVs as necessary.
      UVs = new List<Vector4>[MaxUVChannels];
    }

    /// <summary>
    /// Builds a MeshBuilder with a specific amount of subMeshes.
    /// </summary>
    /// <param name="subMeshCount">SubMeshCount.</param>
    /// <returns>Meshbuilder instance.</returns>
    public static MeshBuilder WithSubMeshCount(int subMeshCount) {
      return new MeshBuilder(subMeshCount);
    }

    /// <summary>
    /// Builds a Meshbuilder with a single Submesh.
    /// </summary>
    /// <returns>Meshbuilder instance.</returns>
    public static MeshBuilder WithOneSubMesh() {
      return WithSubMeshCount(1);
    }

    /// <summary>
    /// Gets the SubMesh count.
    /// </summary>
    public int SubMeshCount {
      get { return Triangles.Length; }
    }

    /// <summary>
    /// Gets the number of vertices in the mesh.
    /// </summary>
    public int GetVertexCount() {
      return Vertices.Count;
    }

    /// <summary>
    /// Gets the number of normals in the mesh.
    /// </summary>
    public int GetNormalCount() {
      return Normals.Count;
    }

    /// <summary>
    /// Gets the amount of UVs the mesh has in the specified channel.
    /// </summary>
    public int GetUVCount(int channel) {
      // A channel that was never written reports zero rather than failing.
      return UVs[channel] != null ? UVs[channel].Count : 0;
    }

    /// <summary>
    /// Gets the count of all of the mesh's triangle indices.
    /// </summary>
    public int GetTriangleCount() {
      var result = 0;
      for (var i = 0; i < Triangles.Length; i++) {
        result += GetTriangleCount(i);
      }
      return result;
    }

    /// <summary>
    /// Gets the count of triangle indices for the specified submesh.
    /// </summary>
    /// <param name="submesh">Submesh.</param>
    public int GetTriangleCount(int submesh) {
      // Returns whole triangles, not indices; an index list of 9 entries yields 3.
      return Triangles[submesh].Count / 3;
    }

    /// <summary>
    /// Adds the specified Vertex to the mesh.
    /// </summary>
    /// <param name="vertex">Vertex.</param>
    public void AddVertex(Vector3 vertex) {
      Vertices.Add(vertex);
    }

    /// <summary>
    /// Adds the specified vertiecs to the mesh.
    /// </summary>
    /// <param name="vertices">Vertices.</param>
    public void AddVertices(ICollection<Vector3> vertices) {
      Vertices.AddRange(vertices);
    }

    /// <summary>
    /// Adds the specified vertices to the mesh by their individual coordinates.
    /// </summary>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="z">The z coordinate.</param>
    public void AddVertex(float x, float y, float z) {
      Vertices.Add(new Vector3(x, y, z));
    }

    /// <summary>
    /// Gets the vertex with the specified index.
    /// Useful mostly for debugging purposes.
    /// </summary>
    /// <param name="index">Index.</param>
    public Vector3 GetVertex(int index) {
      return Vertices[index];
    }

    /// <summary>
    /// Replaces the Vertex with the specified index.
    /// Useful mostly for debugging purposes.
    /// </summary>
    public void SetVertex(int index, Vector3 vertex) {
      Vertices[index] = vertex;
    }

    /// <summary>
    /// Adds the specified normals.
    /// </summary>
    /// <param name="normals">Normals.</param>
    public void AddNormals(ICollection<Vector3> normals) {
      Normals.AddRange(normals);
    }

    /// <summary>
    /// Adds the specified Normal to the mesh.
    /// </summary>
    /// <param name="normal">Normal.</param>
    public void AddNormal(Vector3 normal) {
      Normals.Add(normal);
    }

    /// <summary>
    /// Adds the specified normals by their individual coordinates.
    /// </summary>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="z">The z coordinate.</param>
    public void AddNormal(float x, float y, float z) {
      Normals.Add(new Vector3(x, y, z));
    }

    /// <summary>
    /// Adds the specified UV to the mesh.
    /// </summary>
    /// <param name="uv">Uv.</param>
    /// <param name="channel">Channel.</param>
    public void AddUV(Vector4 uv, int channel = 0) {
      // Create the UV list for this channel if it does not exist yet.
      // This allocates the memory for this UV channel.
      if (UVs[channel] == null) {
        UVs[channel] = new List<Vector4>();
      }

      // The channel index must be in 0..7, or the array access throws.
      UVs[channel].Add(uv);
    }

    /// <summary>
    /// Adds triangle indices from the specified vertices.
    /// Both must already be added to the MeshBuilder!
    /// </summary>
    /// <param name="index1">The index of the first vertex.</param>
    /// <param name="index2">The index of the second vertex.</param>
    /// <param name="index3">The index of the third vertex.</param>
    /// <param name="submesh">The submesh</param>
    public void AddTriangle(int index1, int index2, int index3, int submesh = 0) {
      var list = Triangles[submesh];

      // Indices are not checked against the vertex count; an out-of-range index only surfaces when
      // the mesh is generated.
      list.Add(index1);
      list.Add(index2);
      list.Add(index3);
    }

    /// <summary>
    /// Appends raw indices to a submesh, three per triangle.
    /// </summary>
    public void AddTriangles(ICollection<int> triangles, int submesh) {
      // A list whose length is not a multiple of three is ignored entirely, with no error.
      if (triangles.Count % 3 == 0) {
        Triangles[submesh].AddRange(triangles);
      }
    }

    /// <summary>
    /// Adds vertices and triangle indices at once in the correct order.
    /// </summary>
    /// <param name="vertex1">Vertex1.</param>
    /// <param name="vertex2">Vertex2.</param>
    /// <param name="vertex3">Vertex3.</param>
    public void AddTriangle(Vector3 vertex1, Vector3 vertex2, Vector3 vertex3, int submesh = 0) {
      // Add triangle vertices
      AddVertex(vertex1);
      AddVertex(vertex2);
      AddVertex(vertex3);

      // The three vertices were just appended, so they occupy the last three slots.
      AddTriangle(
          Vertices.Count - 3,
          Vertices.Count - 2,
          Vertices.Count - 1,
          submesh);
    }

    /// <summary>
    /// Returns all mesh vertices as a managed array.
    /// </summary>
    public Vector3[] GetVertices() {
      return Vertices.ToArray();
    }

    /// <summary>
    /// Returns all mesh normals as a managed array.
    /// </summary>
    public Vector3[] GetNormals() {
      return Normals.ToArray();
    }

    /// <summary>
    /// Returns all UVs of the given channel as a managed array.
    /// </summary>
    public Vector4[] GetUVs(int channel) {
      return UVs[channel] != null ? UVs[channel].ToArray() : new Vector4[0];
    }

    /// <summary>
    /// Returns the specified managed triangle index array.
    /// </summary>
    /// <param name="submesh">Submesh.</param>
    public int[] GetTriangles(int submesh) {
      return Triangles[submesh].ToArray();
    }

    public int[] GetTriangles() {
      // Concatenates all submesh index lists in submesh order; with 6 and 3 indices the result
      // holds 9, the second list starting at offset 6.
      var result = new int[GetTriangleCount() * 3];
      var currentOffset = 0;
      for (var i = 0; i < SubMeshCount; ++i) {
        GetTriangles(i).CopyTo(result, currentOffset);
        currentOffset += GetTriangleCount(i) * 3;
      }
      return result;
    }

    /// <summary>
    /// Generates the mesh and returns it.
    /// All SubMeshes with at least one triangle are included.
    /// </summary>
    /// <returns>The generated mesh.</returns>
    public Mesh GenerateMesh() {
      // Check vertex count.
      if (GetVertexCount() > MaxVertices) {
        // Too many vertices yields null rather than a mesh, so callers must handle a null result.
        return null;
      }

      // Empty SubMeshes with zero indices are not supported by Unity.
      var subMeshes = new List<List<int>>();
      for (var i = 0; i < SubMeshCount; ++i) {
        if (Triangles[i].Count > 0) {
          // Skipping empty submeshes renumbers the rest: with submeshes 0 and 2 filled, submesh 2
          // becomes index 1 in the mesh.
          subMeshes.Add(Triangles[i]);
        }
      }

      var mesh = new Mesh {
        subMeshCount = subMeshes.Count,
      };

      // Vertices must be set before triangles, since Unity checks indices against the current
      // vertex count.
      mesh.SetVertices(Vertices);

      // Copy all indices per SubMesh.
      for (var i = 0; i < subMeshes.Count; ++i) {
        mesh.SetTriangles(subMeshes[i], i);
      }

      // Set all allocated UV channels.
      for (var i = 0; i < UVs.Length; ++i) {
        if (UVs[i] != null) {
          mesh.SetUVs(i, UVs[i]);
        }
      }

      if (Normals.Count == 0) {
        // With no explicit normals, Unity derives them from the triangles that were just set, so
        // this runs after SetTriangles.
        mesh.RecalculateNormals();
      } else {
        mesh.SetNormals(Normals);
      }

      return mesh;
    }

    /// <summary>
    /// Clears all vectors and triangle index arrays.
    /// This is useful for once this class becomes pooled, although it isn't yet.
    /// </summary>
    public void Clear() {
      Vertices.Clear();
      Normals.Clear();

      foreach (var channel in UVs) {
        if (channel != null) {
          channel.Clear();
        }
      }
      foreach (var submesh in Triangles) {
        submesh.Clear();
      }
    }

    public void AddUpFacingTriangleFromIndices(int i1, int i2, int i3, int submesh = 0) {
      var v1 = GetVertex(i1);
      var v2 = GetVertex(i2);
      var v3 = GetVertex(i3);

      // The sign of cross.y gives the winding as seen from above; a positive value keeps the given
      // order, otherwise it is reversed so the triangle faces up.
      var cross = Vector3.Cross(v2 - v1, v3 - v2);

      if (cross.y > 0) {
        AddTriangle(i1, i2, i3, submesh);
      } else {
        AddTriangle(i3, i2, i1, submesh);
      }
    }
  } // class MeshBuilder
} // namespace
