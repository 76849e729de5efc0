using Google.Maps.Unity;
using Google.Maps.Feature.Shape;
using Google.Maps.Feature.Style;
using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps.Unity
{
  /// <summary>
  /// The MeshFactory for <see cref="ModeledVolume"/>.
  /// </summary>
  internal sealed class ModeledVolumeMeshFactory :
    IMeshFactory<ModeledVolume, ModeledStructureStyle>
  {
    private readonly FinalizerRegister<GameObject> FinalizerRegister;
    private readonly RenderOrderManager RenderOrderManager;

    private readonly MeshBuilder MeshBuilder = MeshBuilder.WithOneSubMesh();

    public ModeledVolumeMeshFactory(RenderOrderManager renderOrderManager, FinalizerRegister<GameObject> finalizerRegister)
    {
        RenderOrderManager = renderOrderManager;
        FinalizerRegister = finalizerRegister;
    }

    /// <summary>
    /// Takes a gameObject with no Mesh, and add this ModeledVolume to it.
    /// </summary>
    /// <param name="gameObject">The gameObject to add this object to.</param>
    /// <param name="shape">The ModeledVolume to add to the gameObject.</param>
    /// <param name="style">The ModeledVolumeStyle to use to style this object.</param>
    public void BuildMeshForGameObject(GameObject gameObject, ModeledVolume shape, ModeledStructureStyle style)
    {
      var meshFilter = gameObject.AddComponent<MeshFilter>();

      // The builder is reused per factory, so the previous shape's data must be cleared first.
      MeshBuilder.Clear();

      // Triangles holds flat index triples into Vertices. Its length is assumed to be a multiple
      // of 3, and any trailing remainder would index out of range.
      for (int index = 0; index < shape.Triangles.Length; index += 3)
      {
        MeshBuilder.AddTriangle(
            shape.Vertices[shape.Triangles[index]],
            shape.Vertices[shape.Triangles[index + 1]],
            shape.Vertices[shape.Triangles[index + 2]]);
      }

      var mesh = MeshBuilder.GenerateMesh();
      meshFilter.mesh = mesh;
      FinalizerRegister.RegisterFinalizer(gameObject, () => PreviewUtils.Destroy(mesh));

      var meshRenderer = gameObject.AddComponent<MeshRenderer>();
      meshRenderer.sharedMaterials = new[] { style.Material };

      // Modelled volumes are ordered as non-basemap objects, unlike roads, which take explicit z
      // orders.
      RenderOrderManager.RegisterNonBasemapGameObject(gameObject);
    }
  }
}
