/*
 * Builds Unity meshes for flat area features. When the style asks for fill, it turns the area's
 * triangulated footprint into a horizontal mesh with upward normals and bounds-based UVs. It gives
 * that mesh a renderer using the style's fill material or a green fallback, and registers it for
 * region render ordering. When the style asks for an outline, it closes the area's vertex loop
 * into one line and passes it to a line group factory on a child object. The shared mesh builder
 * is cleared at the start of each mesh build, so builds on one instance must not overlap.
 */
using Google.Maps.Feature.Shape;
using Google.Maps.Feature.Style;
using Google.Maps.Unity;
using Google.Maps.Util.Geometry;
using Google.Maps.Util.Material;
using UnityEngine;

namespace Google.Maps.Unity
{
    internal sealed class AreaMeshFactory : IMeshFactory<Area, RegionishStyle>
    {
        private readonly RenderOrderManager RenderOrderManager;
        private readonly FinalizerRegister<GameObject> FinalizerRegister;
        /// <summary>
        /// Reused for every fill mesh this instance builds. GenerateMesh clears it first, so no
        /// data carries over between areas.
        /// </summary>
        readonly MeshBuilder MeshBuilder = Unity.MeshBuilder.WithOneSubMesh();
        readonly Material DefaultMaterial = BaseMapMaterialUtils.CreateUniformColoredMaterial(Color.green);

        public AreaMeshFactory(
            RenderOrderManager renderOrderManager,
            FinalizerRegister<GameObject> finalizerRegister)
        {
          RenderOrderManager = renderOrderManager;
          FinalizerRegister = finalizerRegister;
        }

        public void BuildMeshForGameObject(GameObject gameObject, Area shape, RegionishStyle style)
        {
          // Fill and outline are checked separately, so an area can get both, either, or neither.
          if(style.Fill)
          {
            var meshFilter = gameObject.AddComponent<MeshFilter>();
            var mesh = GenerateMesh(shape);
            meshFilter.mesh = mesh;
            // The finalizer destroys the generated mesh together with its object, so the mesh is
            // not kept after the object goes away.
            FinalizerRegister.RegisterFinalizer(gameObject, () => Util.PreviewUtils.Destroy(mesh));

            var meshRenderer = gameObject.AddComponent<MeshRenderer>();
            meshRenderer.sharedMaterial = style.FillMaterial;
            if (meshRenderer.sharedMaterial == null)
            {
              // Fall back to the default material:
              meshRenderer.sharedMaterial = DefaultMaterial;
            }

            RenderOrderManager.RegisterRegionGameObject(gameObject, shape.ZOrder);
            meshRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
          }

          if(style.Outline)
          {
            // Make a line from the area's vertices:
            Vector2[] lineVertices = new Vector2[shape.Vertices.Length + 1];
            for(int i = 0; i < shape.Vertices.Length; ++i)
            {
              // Outline points are offset by the area origin, while the fill mesh uses the
              // relative vertices unchanged.
              lineVertices[i] = shape.Vertices[i] + shape.Origin;
            }
            // Repeating the first point closes the loop. A 4-vertex area gives 5 points, with the
            // last equal to the first.
            lineVertices[lineVertices.Length - 1] = lineVertices[0];

            var line = new Feature.Shape.Line(lineVertices, 0);
            var lineGroup = new Feature.Shape.LineGroup(new Feature.Shape.Line[] { line });

            // A new line factory is made for each outline, but it shares this factory's render
            // order manager and finalizer register.
            var lineGroupMeshFactory = new LineGroupMeshFactory(
                RenderOrderManager,
                FinalizerRegister);

            var outlineObject = Util.PreviewUtils.CreatePreviewableGameObject();
            lineGroupMeshFactory.BuildMeshForGameObject(outlineObject, lineGroup, style.OutlineStyle);
            // Parenting makes the outline follow the area object's transform.
            outlineObject.transform.parent = gameObject.transform;
          }
        }

        private Mesh GenerateMesh(Area shape)
        {
            MeshBuilder.Clear();

            var vertices3d = VectorUtils.ToXZ3D(shape.Vertices);
            MeshBuilder.AddVertices(vertices3d);

            // Triangles is a flat index list read in threes, and each triple is added in reverse
            // order. For example, (0,1,2) is added as (2,1,0).
            for (int i = 0; i < shape.Triangles.Length; i += 3)
            {
                MeshBuilder.AddUpFacingTriangleFromIndices(
                  shape.Triangles[i + 2],
                  shape.Triangles[i + 1],
                  shape.Triangles[i],
                  0);
            }

            // BuildUVs reads back the vertices already in the builder, so it must run after
            // AddVertices.
            BuildUVs(MeshBuilder);

            // The area is flat, so every vertex gets a straight-up normal.
            var upNormals = new Vector3[vertices3d.Length];
            for(int i = 0; i < upNormals.Length; ++i)
            {
              upNormals[i] = Vector3.up;
            }
            MeshBuilder.AddNormals(upNormals);

            return MeshBuilder.GenerateMesh();
        }

        /// <summary>
        /// UVs hold the XZ coordinates relative to the minimum of the vertices' bounds,
        /// with the bounds' X and Z size in the last two components.
        /// </summary>
        private void BuildUVs(MeshBuilder meshBuilder)
        {
            Vector3[] vertices = meshBuilder.GetVertices();

            // A default Bounds is a zero-size box at the origin, so the origin always lies inside
            // these bounds.
            Bounds worldBounds = new Bounds();
            foreach (Vector3 vertex in vertices)
            {
              worldBounds.Encapsulate(vertex);
            }

            foreach (Vector3 vertex in vertices)
            {
              // Example: with vertices spanning x -10..10 and z -5..5, the vertex (0,0,0) gets the
              // UV (10,5,20,10).
              Vector3 relativeCoords = vertex - worldBounds.min;

              meshBuilder.AddUV(
                  new Vector4(
                    relativeCoords.x,
                    relativeCoords.z,
                    worldBounds.size.x,
                    worldBounds.size.z),
                  0);
            }
        }
    }
}
