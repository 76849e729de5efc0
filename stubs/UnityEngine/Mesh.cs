// Stand-in for the Unity engine API: Mesh, MeshFilter, Renderer, MeshRenderer. They hold their data
// (vertices, submesh triangles, UV channels, normals; meshes and materials) for real.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
  /// <summary>
  /// Mesh holds its data in copied arrays, so callers never share the stored vertices, normals, UVs
  /// or triangles; triangles are checked against the current vertex count, so vertices must be set
  /// before the triangles that use them.
  /// </summary>
  public sealed class Mesh : Object
  {
    private Vector3[] Vertices = new Vector3[0];
    private Vector3[] Normals = new Vector3[0];
    private readonly List<int[]> SubMeshes = new List<int[]> { new int[0] };
    private readonly Vector4[][] UVChannels = new Vector4[8][];

    public Mesh()
    {
      name = "";
    }

    public int vertexCount => Vertices.Length;

    public Vector3[] vertices
    {
      get => (Vector3[])Vertices.Clone();
      set => Vertices = (Vector3[])value.Clone();
    }

    public Vector3[] normals
    {
      get => (Vector3[])Normals.Clone();
      set => Normals = (Vector3[])value.Clone();
    }

    public int subMeshCount
    {
      get => SubMeshes.Count;
      set
      {
        while (SubMeshes.Count > value)
        {
          SubMeshes.RemoveAt(SubMeshes.Count - 1);
        }
        while (SubMeshes.Count < value)
        {
          SubMeshes.Add(new int[0]);
        }
      }
    }

    public void SetVertices(List<Vector3> inVertices) => vertices = inVertices.ToArray();
    public void SetNormals(List<Vector3> inNormals) => normals = inNormals.ToArray();

    public void SetTriangles(IList<int> triangles, int submesh)
    {
      if (triangles.Any(i => i < 0 || i >= Vertices.Length))
      {
        Debug.LogError("Mesh.SetTriangles: some indices are out of the vertices' bounds.");
        return;
      }
      SubMeshes[submesh] = triangles.ToArray();
    }

    public int[] GetTriangles(int submesh) => (int[])SubMeshes[submesh].Clone();

    public void SetUVs(int channel, List<Vector4> uvs) => UVChannels[channel] = uvs.ToArray();

    public void GetUVs(int channel, List<Vector4> uvs)
    {
      uvs.Clear();
      if (UVChannels[channel] != null)
      {
        uvs.AddRange(UVChannels[channel]);
      }
    }

    /// <summary>Each vertex gets the normalised sum of the (area-weighted) normals of its triangles.</summary>
    public void RecalculateNormals()
    {
      var sums = new Vector3[Vertices.Length];
      foreach (var triangles in SubMeshes)
      {
        for (int i = 0; i + 2 < triangles.Length; i += 3)
        {
          int a = triangles[i], b = triangles[i + 1], c = triangles[i + 2];
          Vector3 normal = Vector3.Cross(Vertices[b] - Vertices[a], Vertices[c] - Vertices[a]);
          sums[a] += normal;
          sums[b] += normal;
          sums[c] += normal;
        }
      }
      Normals = sums.Select(n => n.normalized).ToArray();
    }

    /// <summary>
    /// Empty in this stub, so tangents are never computed, unlike Unity.
    /// </summary>
    public void RecalculateTangents()
    {
    }

    /// <summary>
    /// Empty in this stub, unlike Unity, which recomputes the mesh bounds from its vertices.
    /// </summary>
    public void RecalculateBounds()
    {
    }
  }

  public sealed class MeshFilter : Component
  {
    public Mesh sharedMesh { get; set; }

    /// <summary>The same mesh as sharedMesh (no per-filter copy is made).</summary>
    public Mesh mesh
    {
      get => sharedMesh;
      set => sharedMesh = value;
    }
  }

  public class Renderer : Component
  {
    private Material[] Materials = new Material[0];

    public int sortingOrder { get; set; }
    public bool isPartOfStaticBatch { get; internal set; }
    public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;

    public Material sharedMaterial
    {
      get => Materials.Length > 0 ? Materials[0] : null;
      set => Materials = new[] { value };
    }

    public Material[] sharedMaterials
    {
      get => (Material[])Materials.Clone();
      set => Materials = (Material[])value.Clone();
    }
  }

  public sealed class MeshRenderer : Renderer
  {
  }
}

namespace UnityEngine.Rendering
{
  public enum ShadowCastingMode
  {
    Off = 0,
    On = 1
  }
}
