/*
 * Builds the mesh for an extruded structure. The shape's height is first overridden from the style
 * (a fixed height, or the footprint height when no server height exists), and then the minimum
 * base height is applied. Each extrusion adds a roof polygon at its top height, plus one
 * separately textured quad per footprint edge. Walls always use submesh 0. Roofs use submesh 1
 * only when the wall and roof materials differ; otherwise both share one material. Roof UVs come
 * from a UV space anchored on the first extrusion's first top vertex, which can be turned to
 * follow that footprint's longest edge.
 */
using Google.Maps.Feature;
using Google.Maps.Feature.Shape;
using Google.Maps.Feature.Style;
using Google.Maps.Util.Geometry;
using UnityEngine;

namespace Google.Maps.Unity
{
    internal sealed class ExtrudedAreaMeshFactory
    {
        private readonly FinalizerRegister<GameObject> FinalizerRegister;
        private readonly RenderOrderManager RenderOrderManager;

        /// <summary>
        /// Holds two submeshes, walls and roof. It is cleared at the start of each GenerateMesh
        /// call and reused across calls.
        /// </summary>
        readonly MeshBuilder MeshBuilder = Unity.MeshBuilder.WithSubMeshCount(2);

        public ExtrudedAreaMeshFactory(
            RenderOrderManager renderOrderManager,
            FinalizerRegister<GameObject> finalizerRegister)
        {
          RenderOrderManager = renderOrderManager;
          FinalizerRegister = finalizerRegister;
        }

        public void BuildMeshForGameObject(
            GameObject gameObject,
            ExtrudedArea shape,
            ExtrudedStructureStyle style,
            ExtrudedStructure extrudedStructure,
            float minBaseHeight)
        {
            var meshFilter = gameObject.AddComponent<MeshFilter>();

            Material[] materials = DetermineMaterials(style);

            // Heights must be final before CreateUvSpace3D, because the UV anchor uses the first
            // extrusion's MaxZ.
            shape = AdjustShapeHeightFromStyle(shape, style);
            shape = ApplyMinBaseHeightToShape(shape, minBaseHeight);

            var uvOrientation = CreateUvSpace3D(shape, style.RoofMaterialAlignment);
            // With distinct wall and roof materials the array has two entries, so roofs go to
            // submesh 1. With a shared material, everything is in submesh 0.
            int roofSubmeshIndex = materials.Length > 1 ? 1 : 0; // Roof is on whole shape, or on second submesh

            Mesh extrudedMesh = GenerateMesh(shape, uvOrientation, roofSubmeshIndex);
            meshFilter.mesh = extrudedMesh;
            FinalizerRegister.RegisterFinalizer(gameObject, () => Util.PreviewUtils.Destroy(extrudedMesh));

            var renderer = gameObject.AddComponent<MeshRenderer>();
            renderer.sharedMaterials = materials;

            RenderOrderManager.RegisterNonBasemapGameObject(gameObject);
        }

        private Material[] DetermineMaterials(ExtrudedStructureStyle style)
        {
            // Roof is either shared, or distinct on second submesh:
            bool roofAndWallsShareStyle = style.WallMaterial == style.RoofMaterial;

            // When both materials are the same object, including both being null, only one
            // material and one used submesh remain.
            return roofAndWallsShareStyle ?
                new Material[] { style.WallMaterial } :
                new Material[] { style.WallMaterial, style.RoofMaterial };
        }

        private ExtrudedArea AdjustShapeHeightFromStyle(ExtrudedArea shape, ExtrudedStructureStyle style)
        {
            // A fixed height takes priority, even over a height the server provided.
            if (style.ApplyFixedHeight)
            {
                // Shapes have a fixed height regardless if it has a server provided height:
                shape = shape.CloneWithScaledHeight(style.FixedHeight, false);
            }
            else if (!shape.HasServerHeight)
            {
                // no fixed height, use footprint height:
                shape = shape.CloneWithScaledHeight(style.ExtrudedBuildingFootprintHeight, false);
            }

            // Otherwise: Has server height. Just render shape as is.
            return shape;
        }

        private ExtrudedArea ApplyMinBaseHeightToShape(ExtrudedArea shape, float minBaseHeight)
        {
            return shape.CloneWithMinBaseHeight(minBaseHeight);
        }

        private Mesh GenerateMesh(ExtrudedArea shape, UvSpace3D uvSpace3D, int roofSubmeshIndex)
        {
            MeshBuilder.Clear();

            foreach (var extrusion in shape.Extrusions)
            {
                // Add mesh for roof:
                var extrusionVertices = extrusion.FootPrint.Vertices;
                // Each footprint point (x,y) plus the footprint origin becomes a roof vertex at
                // (x, MaxZ, y), with MaxZ used as the Unity up axis.
                var vertices = new Vector3[extrusion.FootPrint.Vertices.Length];

                Vector2 origin = extrusion.FootPrint.Origin;
                for (int i = 0; i < extrusionVertices.Length; ++i)
                {
                    vertices[i] = new Vector3(
                        extrusionVertices[i].x + origin.x,
                        extrusion.MaxZ,
                        extrusionVertices[i].y + origin.y);
                }

                // Add the roof vertices, tracking their bounds for the uvs.
                int startRoofVertex = MeshBuilder.GetVertexCount();
                // The bounds start at the origin as well as enclosing the roof. Their X and Z size
                // fill the last two UV components.
                var roofBounds = new Bounds();
                foreach (Vector3 vertex in vertices)
                {
                  MeshBuilder.AddVertex(vertex);
                  roofBounds.Encapsulate(vertex);
                }

                // The UV space was built with shape.Origin included, so roof vertices are offset
                // by it before the lookup.
                var worldPos = new Vector3(shape.Origin.x, 0, shape.Origin.y);
                foreach (var roofVertex in vertices)
                {
                    var relativeCoords = uvSpace3D.UvForVertex(roofVertex + worldPos);

                    MeshBuilder.AddUV(
                        new Vector4(
                            relativeCoords.x,
                            relativeCoords.y,
                            roofBounds.size.x,
                            roofBounds.size.z),
                        0);
                }

                // Just add a triangle to each roof face.
                for (int i = 0; i < extrusion.FootPrint.Triangles.Length; i += 3)
                {
                    // The indices are offset past vertices from earlier extrusions and walls, and
                    // the winding is reversed. For example, with startRoofVertex 12, the triangle
                    // (0,1,2) becomes (14,13,12).
                    MeshBuilder.AddTriangle(
                      startRoofVertex + extrusion.FootPrint.Triangles[i + 2],
                      startRoofVertex + extrusion.FootPrint.Triangles[i + 1],
                      startRoofVertex + extrusion.FootPrint.Triangles[i],
                      roofSubmeshIndex);
                }

                // Walls have their own UVs, so a mesh needs to duplicate corners:
                for (int i = 0; i < extrusionVertices.Length; ++i)
                {
                    var startVertex = extrusionVertices[i];
                    // One wall is added for each footprint vertex, paired with the vertex that
                    // getNextVertexInLoop returns for it.
                    var endVertex = extrusionVertices[extrusion.FootPrint.getNextVertexInLoop(i)];

                    AddWall(
                        origin,
                        startVertex,
                        endVertex,
                        extrusion.MinZ,
                        extrusion.MaxZ,
                        MeshBuilder);
                }
            }

            return MeshBuilder.GenerateMesh();
        }

        private UvSpace3D CreateUvSpace3D(ExtrudedArea shape, ExtrudedStructureStyle.RoofMaterialAlignmentType alignment)
        {
            UvSpace3D uvSpace = UvSpace3D.Default;

            // With no extrusions, or a footprint of fewer than two points, there is no edge to
            // align to, so the default space is used.
            if (shape.Extrusions.Length == 0 || shape.Extrusions[0].FootPrint.Vertices.Length < 2)
            {
                return uvSpace;
            }

            Vector2[] vertices = shape.Extrusions[0].FootPrint.Vertices;
            Vector2 origin = shape.Extrusions[0].FootPrint.Origin + shape.Origin;
            // Only the first extrusion sets the anchor and direction, and all roofs share them.
            float height = shape.Extrusions[0].MaxZ;

            Vector3 vertex = new Vector3(origin.x + vertices[0].x, height, origin.y + vertices[0].y);

            if (alignment == ExtrudedStructureStyle.RoofMaterialAlignmentType.AlignToDirection)
            {
                Vector2 longestEdge = LongestEdge(vertices);
                Vector3 uAxis = new Vector3(longestEdge.x, 0, longestEdge.y).normalized;
                // vAxis is uAxis turned 90 degrees in the XZ plane. For example, (1,0,0) gives
                // (0,0,1).
                Vector3 vAxis = new Vector3(-uAxis.z, 0, uAxis.x);

                uvSpace = new UvSpace3D(vertex, uAxis, vAxis);
            }

            return uvSpace;
        }

        private static Vector2 LongestEdge(Vector2[] vertices)
        {
            // Starts with the closing edge, taken from last to first, and a later edge replaces it
            // only if strictly longer. Example: for (0,0),(4,0),(4,1),(0,1), the result is (4,0).
            Vector2 longest = vertices[vertices.Length - 1] - vertices[0];
            float longestSqrMag = longest.sqrMagnitude;

            for (int i = 0; i < vertices.Length - 1; ++i)
            {
                Vector2 edge = vertices[i + 1] - vertices[i];
                float sqrMag = edge.sqrMagnitude;
                if (sqrMag > longestSqrMag)
                {
                    longest = edge;
                    longestSqrMag = sqrMag;
                }
            }

            return longest;
        }

        private void AddWall(
            Vector3 origin, Vector2 vStart2D, Vector2 vEnd2D, float minZ, float maxZ, MeshBuilder
            meshBuilder)
        {
            // Recorded before the four corners are added, so the triangle indices below point at
            // them.
            int startVertex = meshBuilder.GetVertexCount();
            // Walls
            var center = new Vector3(origin.x, 0, origin.y);
            // The footprint origin's x and y become world X and Z, and the heights become Y.
            Vector3 vTopLeft = new Vector3(vStart2D.x, maxZ, vStart2D.y) + center;
            Vector3 vTopRight = new Vector3(vEnd2D.x, maxZ, vEnd2D.y) + center;
            Vector3 vBottomLeft = new Vector3(vStart2D.x, minZ, vStart2D.y) + center;
            Vector3 vBottomRight = new Vector3(vEnd2D.x, minZ, vEnd2D.y) + center;

            meshBuilder.AddVertex(vBottomLeft);
            meshBuilder.AddVertex(vBottomRight);
            meshBuilder.AddVertex(vTopLeft);
            meshBuilder.AddVertex(vTopRight);

            // The wall length and height become the wall's UV range and fill its last two
            // components, matching the roof's layout.
            float wallLength = (vBottomRight - vBottomLeft).magnitude;
            float wallHeight = (vTopLeft - vBottomLeft).magnitude;

            // U runs from wallLength at the start corner to 0 at the end corner. Example: a wall 6
            // long and 3 high gives BL (6,0,6,3), BR (0,0,6,3), TL (6,3,6,3) and TR (0,3,6,3).
            meshBuilder.AddUV(new Vector4(wallLength, 0, wallLength, wallHeight), 0);
            meshBuilder.AddUV(new Vector4(0, 0, wallLength, wallHeight), 0);
            meshBuilder.AddUV(new Vector4(wallLength, wallHeight, wallLength, wallHeight), 0);
            meshBuilder.AddUV(new Vector4(0, wallHeight, wallLength, wallHeight), 0);

            // Two triangles, BL-TL-BR and TL-TR-BR, form the quad, always in submesh 0.
            meshBuilder.AddTriangle(startVertex, startVertex + 2, startVertex + 1, 0);
            meshBuilder.AddTriangle(startVertex + 2, startVertex + 3, startVertex + 1, 0);
        }
    }
}
