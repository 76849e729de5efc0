/*
 * Turns an intersection's arms into a Unity mesh and attaches it to a game object, together with a
 * renderer, materials and a render order. Arms that are not cancelled are first lengthened to a
 * minimum length. Each is then extruded at road width into left and right edge polylines, and
 * every pair of arms is tested to find how far along each edge the other arms cross it. Those
 * distances are clamped and squared up across the road to become each arm's start. The mesh gets
 * one submesh per arm, covering each edge from that start for the arm length, plus a last submesh
 * made of every arm's stretch from distance zero up to its start. UV channel 0 holds planar X/Z
 * positions, and channel 1 holds across-road and along-arm coordinates, which are zero in the
 * inner submesh.
 */
using System.Collections.Generic;
using Google.Maps.Feature.Style;
using Google.Maps.Unity.Intersections;
using Google.Maps.Util;
using Google.Maps.Util.Geometry;
using UnityEngine;
using INTERNAL_GoogleMaps_EarClipper = Google.Maps.Util.Geometry.EarClipper;

namespace Google.Maps.Unity.Intersections
{
    /**
     * Builds intersection meshes in Local space.
     * The mesh will need to be translated to the local space of the feature it belongs to
     * _after_ building.
     */
    internal sealed class IntersectionMeshFactory : IMeshFactory<Intersection, SegmentishStyle>
    {
        /// <summary>
        /// Fixed render order handed to the render order manager for each game object this factory
        /// builds.
        /// </summary>
        private const int IntersectionZOrder = 2;
        /// <summary>
        /// Ties destruction of each generated mesh to its game object's finalizer callbacks.
        /// </summary>
        private readonly RenderOrderManager RenderOrderManager;
        private readonly FinalizerRegister<GameObject> FinalizerRegister;

        public IntersectionMeshFactory
        (
            RenderOrderManager renderOrderManager,
            FinalizerRegister<GameObject> finalizerRegister
        )
        {
            RenderOrderManager = renderOrderManager;
            FinalizerRegister = finalizerRegister;
        }

        /// <summary>
        /// One arm's piece of the mesh: the distances along its left and right extruded edges where
        /// the arm begins, and how far it runs from there. GetArms always sets both lengths to the
        /// same value.
        /// </summary>
        internal sealed class ArmShape
        {
            public readonly ArmMeshData MeshData;
            public readonly float LeftStart;
            public readonly float LeftLength;
            public readonly float RightStart;
            public readonly float RightLength;

            public ArmShape
            (
                ArmMeshData meshData,
                float leftStart,
                float leftLength,
                float rightStart,
                float rightLength
            )
            {
                MeshData = meshData;
                LeftStart = leftStart;
                LeftLength = leftLength;
                RightStart = rightStart;
                RightLength = rightLength;
            }
        }

        /// <summary>
        /// Pairs an arm with its extrusion, so that crossing tests and slicing work on the arm's
        /// left and right edge polylines.
        /// </summary>
        internal sealed class ArmMeshData
        {
            public readonly IntersectionArm Arm;
            public readonly LineGroupMeshFactory.LineExtrusion Extrusion;

            private ArmMeshData
            (
                IntersectionArm arm,
                LineGroupMeshFactory.LineExtrusion extrusion
            )
            {
                Arm = arm;
                Extrusion = extrusion;
            }

            public static ArmMeshData FromArm(IntersectionArm arm, float roadWidth)
            {
                // Extrudes the arm's polyline to the full road width with a zero offset. The
                // result supplies the Left, Right, Polyline and Endcaps values that GetArms,
                // AddArmToMesh and GenerateInnerMesh read later.
                var extrusion = LineGroupMeshFactory.ExtrudeVertices
                (
                    roadWidth,
                    arm.Polyline,
                    Vector3.zero,
                    true,
                    false
                );

                return new ArmMeshData(arm, extrusion);
            }
        }

        public void BuildMeshForGameObject
        (
            GameObject gameObject,
            Intersection shape,
            SegmentishStyle style
        )
        {
            // Derives the arm shapes from the intersection and style, then builds from them.
            // Callers that already hold shapes can use the other overload directly.
            BuildMeshForGameObject(gameObject, BuildArmShapes(shape, style), style);
        }

        public void BuildMeshForGameObject
        (
            GameObject gameObject,
            IList<ArmShape> armShapes,
            SegmentishStyle style
        )
        {
            // MakeMesh builds one submesh per arm plus a final one for the inner area. Material
            // slot i therefore lines up with arm i, and the last slot keeps the intersection
            // material.
            var mesh = MakeMesh(armShapes, style);
            // The mesh is created here, so it is destroyed when the game object's finalizers run.
            FinalizerRegister.RegisterFinalizer
            (
                gameObject,
                () =>
                {
                    PreviewUtils.Destroy(mesh);
                }
            );

            var materials = new Material[mesh.subMeshCount];
            for (var i = 0; i < mesh.subMeshCount; ++i)
            {
                materials[i] = style.IntersectionMaterial;
            }

            // An arm with its own material overrides the default for its submesh; an arm whose
            // material is null keeps the intersection material.
            for (var i = 0; i < armShapes.Count; ++i)
            {
                if (armShapes[i].MeshData.Arm.Material != null)
                {
                    materials[i] = armShapes[i].MeshData.Arm.Material;
                }
            }

            var meshRenderer = gameObject.AddComponent<MeshRenderer>();
            meshRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            meshRenderer.sharedMaterials = materials;

            var meshFilter = gameObject.AddComponent<MeshFilter>();
            meshFilter.sharedMesh = mesh;
            RenderOrderManager.RegisterIntersectionGameObject(gameObject, IntersectionZOrder);
        }

        public IList<ArmShape> BuildArmShapes
        (
            Intersection intersection,
            SegmentishStyle style
        )
        {
            // Arms are lengthened to at least the arm length plus half the road width; arm length
            // 5 and width 4 give 7. An arm whose start is clamped to half width by GetArms
            // therefore still has its full arm length of polyline.
            var minLength = style.IntersectionArmLength + style.Width / 2.0f;

            var extrusions = new List<ArmMeshData>();
            foreach (var arm in intersection.Arms)
            {
                // Cancelled arms are dropped entirely, so they get neither a submesh nor a polygon
                // in the inner area.
                if (arm.Cancel)
                {
                    continue;
                }

                // This changes the arm's own polyline in place, and it must happen before
                // extrusion so the extruded edges include the added point.
                EnforceMinimumPolylineLength(arm, minLength);
                extrusions.Add(ArmMeshData.FromArm(arm, style.Width));
            }

            return GetArms(extrusions, style);
        }

        /// <summary>
        /// Adds one arm's outline as a polygon in the given submesh. Per vertex, it writes planar
        /// UVs in channel 0 and across/along coordinates in channel 1.
        /// </summary>
        public void AddArmToMesh
        (
            MeshBuilder meshBuilder,
            int submeshIdx,
            ArmShape armShape,
            SegmentishStyle style
        )
        {
            // Takes the stretch of each edge that begins at the arm's start distance and runs for
            // the arm length.
            var left = GeometryUtils.SliceLine
            (
                armShape.MeshData.Extrusion.Left,
                armShape.LeftLength,
                armShape.LeftStart
            );

            var right = GeometryUtils.SliceLine
            (
                armShape.MeshData.Extrusion.Right,
                armShape.RightLength,
                armShape.RightStart
            );

            // Reversing the left edge makes right-then-left one closed outline, going out along
            // one side and back along the other, so the ear clipper receives a single polygon.
            left.Reverse();

            // Two-way arms get vEnd 0, so their along-arm V stays 0 everywhere; other arms run V
            // from 0 to 1.
            var vEnd = armShape.MeshData.Arm.IsTwoWay(style.IntersectionJoinLength) ? 0 : 1;

            // Channel 1 UVs are added in vertex order: first the right edge with U 1, then the
            // reversed left edge with U 0. The left edge uses inverted V, so the far end has V 1
            // on both sides.
            AddArmUV2sToMesh(meshBuilder, right, 1.0f, 0.0f, vEnd);
            AddArmUV2sToMesh(meshBuilder, left, 0.0f, 0.0f, vEnd, true);
            right.AddRange(left);

            // Triangulation runs before the vertices are added, so the current vertex count is the
            // base index for the new triangle indices.
            var indices = INTERNAL_GoogleMaps_EarClipper.GetTriangles
            (
                right,
                meshBuilder.GetVertexCount()
            );
            meshBuilder.AddVertices(right);
            meshBuilder.AddTriangles(indices, submeshIdx);
            foreach (var position in right)
            {
                // Channel 0 stores world X/Z as planar texture coordinates.
                meshBuilder.AddUV(new Vector4(position.x, position.z), 0);
            }
        }

    // PRIVATE

    private Mesh MakeMesh
    (
        IList<ArmShape> arms,
        SegmentishStyle style
    )
    {
        // Submesh indices 0 to arms.Count - 1 hold the arms, and index arms.Count holds the inner
        // area.
        var meshBuilder = MeshBuilder.WithSubMeshCount(arms.Count + 1);

        for (var i = 0; i < arms.Count; ++i)
        {
            AddArmToMesh(meshBuilder, i, arms[i], style);
        }

        // Runs after all arms, so the inner polygons' vertices follow the arm vertices in the
        // buffer.
        GenerateInnerMesh(meshBuilder, arms, arms.Count);

        return meshBuilder.GenerateMesh();
    }

    // Extends arm polylines shorter than the minimum length along the
    // direction of their last segment.
    private void EnforceMinimumPolylineLength
    (
        IntersectionArm arm,
        float minLength
    )
    {
        // Leaves polylines untouched if they are already long enough, have fewer than two points
        // (no last segment to follow), or are marked as joining intersections.
        var length = GeometryUtils.GetLength(arm.Polyline);
        if (length >= minLength || arm.Polyline.Count <= 1 || arm.PolylineJoinsIntersections)
        {
            return;
        }

        var endVertex = arm.Polyline[arm.Polyline.Count - 1];
        var nextToEndVertex = arm.Polyline[arm.Polyline.Count - 2];
        var direction = (endVertex - nextToEndVertex).normalized;

        // Extends by the shortfall along the last segment. Length 4, a minimum of 7 and a last
        // segment pointing along +X add a point 3 units past the end.
        var newEndVertex = endVertex + direction * (minLength - length);
        arm.Polyline.Add(newEndVertex);
    }

    // For each arm, finds the furthest distance along its left and right
    // edges at which it intersects the edges of the other arms. The results
    // are stored as left/right pairs in a single array.
    private static float[] GetIntersections
    (
        IList<ArmMeshData> arms,
        float maxDistance
    )
    {
        // Slot 2i holds arm i's left-edge distance and slot 2i+1 its right-edge distance. Each
        // starts at 0 and stays 0 if nothing crosses it; GetArms later clamps it up to half the
        // road width.
        var intersections = new float[arms.Count * 2];
        for (var i = 0; i < arms.Count; ++i)
        {
            // Each unordered pair is visited once and updates both arms' slots, testing all four
            // left/right edge combinations.
            for (var j = i + 1; j < arms.Count; ++j)
            {
                // Marks arm j as the registered inverse of arm i, so that adjacent segments are
                // skipped when testing them against each other.
                var isInverse = ReferenceEquals(arms[i].Arm.Inverse, arms[j].Arm);
                GetFurthestPolylineIntersection
                (
                    arms[i].Extrusion.Left,
                    arms[j].Extrusion.Left,
                    ref intersections[i * 2],
                    ref intersections[j * 2],
                    aIsLeftLine: true,
                    areInverses: isInverse,
                    maxDistance: maxDistance
                );

                GetFurthestPolylineIntersection
                (
                    arms[i].Extrusion.Left,
                    arms[j].Extrusion.Right,
                    ref intersections[i * 2],
                    ref intersections[j * 2 + 1],
                    aIsLeftLine: true,
                    areInverses: isInverse,
                    maxDistance: maxDistance
                );

                GetFurthestPolylineIntersection
                (
                    arms[i].Extrusion.Right,
                    arms[j].Extrusion.Left,
                    ref intersections[i * 2 + 1],
                    ref intersections[j * 2],
                    aIsLeftLine: false,
                    areInverses: isInverse,
                    maxDistance: maxDistance
                );

                GetFurthestPolylineIntersection
                (
                    arms[i].Extrusion.Right,
                    arms[j].Extrusion.Right,
                    ref intersections[i * 2 + 1],
                    ref intersections[j * 2 + 1],
                    aIsLeftLine: false,
                    areInverses: isInverse,
                    maxDistance: maxDistance
                );
            }
        }

        return intersections;
    }

    // Builds an arm shape for each extrusion, starting each side of the arm
    // at its intersection distance clamped between half the road width and
    // the style's maximum arm distance.
    internal static IList<ArmShape> GetArms
    (
        IList<ArmMeshData> extrusions,
        SegmentishStyle style
    )
    {
        var armWidth = style.Width / 2.0f;
        var intersections = GetIntersections(extrusions, style.MaxIntersectionArmDistance);

        var result = new List<ArmShape>(extrusions.Count);
        for (var i = 0; i < extrusions.Count; i++)
        {
            var extrusion = extrusions[i];

            // Clamps each side to the range from half width to the maximum arm distance. With
            // width 4 and maximum 10, a raw 0 becomes 2 and a raw 12 becomes 10.
            var leftIntersection = Mathf.Clamp
            (
                intersections[i * 2],
                armWidth,
                style.MaxIntersectionArmDistance
            );
            var rightIntersection = Mathf.Clamp
            (
                intersections[i * 2 + 1],
                armWidth,
                style.MaxIntersectionArmDistance
            );

            // Moving arm ends out to better align with perpendicular line sections.
            var leftLineDirection = GetLineDirection(extrusion.Extrusion.Right, rightIntersection);
            // Steps across the road by the full width from the right edge's start point, then
            // reads how far along the left edge the closest point to it lies. The next block does
            // the same from left to right.
            var leftAlignPoint = GetPerpendicularPoint
            (
                GeometryUtils.GetPointAlongLine(extrusion.Extrusion.Right, rightIntersection),
                leftLineDirection,
                false,
                style.Width
            );
            GeometryUtils.GetClosestPointOnLine(extrusion.Extrusion.Left, leftAlignPoint, out var roundedLeftIntersection);

            var rightLineDirection = GetLineDirection(extrusion.Extrusion.Left, leftIntersection);
            var rightAlignPoint = GetPerpendicularPoint
            (
                GeometryUtils.GetPointAlongLine(extrusion.Extrusion.Left, leftIntersection),
                rightLineDirection,
                true,
                style.Width
            );
            GeometryUtils.GetClosestPointOnLine
            (
                extrusion.Extrusion.Right,
                rightAlignPoint,
                out var roundedRightIntersection
            );

            // At most one side moves per arm, and only outward. The left side wins if its
            // squared-up distance is larger; otherwise the right side is checked.
            if (roundedLeftIntersection > leftIntersection)
            {
                leftIntersection = roundedLeftIntersection;
            }
            else if (roundedRightIntersection > rightIntersection)
            {
                rightIntersection = roundedRightIntersection;
            }

            var lineLength = GeometryUtils.GetLength(extrusion.Extrusion.Polyline);

            // Two-way arms run to half the polyline length minus half the width, so length 30 and
            // width 4 give 13. Other arms use the style's arm length.
            var joinsTwoWay = extrusion.Arm.IsTwoWay(style.IntersectionJoinLength);
            // 2-way arms have a longer arm length to faciliate join.
            var armLength = joinsTwoWay ? Mathf.Min(lineLength / 2f - armWidth, lineLength) : style.IntersectionArmLength;
            result.Add(new ArmShape(extrusion, leftIntersection, armLength, rightIntersection, armLength));
        }
        return result;
    }

    void GenerateInnerMesh
    (
        MeshBuilder meshBuilder,
        IList<ArmShape> arms,
        int submeshIdx
    )
    {
        // Each arm adds its own polygon to the single inner submesh: both edges from distance 0 up
        // to the arm's start, closed with the extrusion's endcap points.
        foreach (var armShape in arms)
        {
            var left = GeometryUtils.SliceLine
            (
                armShape.MeshData.Extrusion.Left,
                armShape.LeftStart,
                0.0f
            );

            var right = GeometryUtils.SliceLine
            (
                armShape.MeshData.Extrusion.Right,
                armShape.RightStart,
                0.0f
            );

            // The right edge forward, then the left edge backward, closes the outline; the endcaps
            // are appended after it.
            right.AddRangeReversed(left);
            right.AddRange(armShape.MeshData.Extrusion.Endcaps);

            foreach (var vertex in right)
            {
                meshBuilder.AddVertex(vertex);
                meshBuilder.AddUV(new Vector4(vertex.x, vertex.z), 0);
                // Inner vertices get zero channel 1 UVs, unlike arm vertices.
                meshBuilder.AddUV(Vector4.zero, 1);
            }

            // The vertices are already added here, so the base index is the vertex count before
            // this polygon.
            var indices = INTERNAL_GoogleMaps_EarClipper.GetTriangles
            (
                right,
                meshBuilder.GetVertexCount() - right.Count
            );

            meshBuilder.AddTriangles(indices, submeshIdx);
        }
    }

    // Gets the maximum distance along two polylines at which they intersect.
    // `aIsLeftLine` should be true if `a` is the left side of the road,
    // and false if `a` is on the right side.
    // maxDistance allows us to disregard intersections which are furhter away than
    // we need to care about.
    private static void GetFurthestPolylineIntersection
    (
        IList<Vector3> a,
        IList<Vector3> b,
        ref float aDist,
        ref float bDist,
        bool aIsLeftLine,
        bool areInverses,
        float maxDistance = float.PositiveInfinity
    )
    {
        // Running distance along a up to the start of segment aIdx. B's counter restarts for each
        // a segment.
        float currentDistanceAlongA = 0.0f;
        for (var aIdx = 1; aIdx < a.Count; aIdx++)
        {
            float currentDistanceAlongB = 0.0f;
            for (var bIdx = 1; bIdx < b.Count; bIdx++)
            {
                // If a and b are 2-way inverses, and bIdx is a vertex which
                // is adjacent to aIdx
                if (areInverses && bIdx <= b.Count - aIdx + 1 && bIdx >= b.Count - aIdx - 1)
                {
                    // With b.Count 5 and aIdx 2, b segments 2 to 4 are skipped. The distance still
                    // advances so that later b distances stay correct.
                    currentDistanceAlongB += Vector3.Distance(b[bIdx - 1], b[bIdx]);
                    continue;
                }

                // The sign of the determinant tells which side of segment a the start of segment b
                // lies on. Left edges skip positive values and right edges skip negative ones.
                var aToBDeterminant = TriangleUtils.AreaDeterminant(a[aIdx - 1], b[bIdx - 1], a[aIdx]);

                var shouldContinue = (aIsLeftLine && aToBDeterminant > 0.0f) || (!aIsLeftLine && aToBDeterminant < 0.0f);
                if (shouldContinue)
                {
                    currentDistanceAlongB += Vector3.Distance(b[bIdx - 1], b[bIdx]);
                    continue;
                }

                var intersectionFound = GeometryUtils.FindLineSegmentIntersectionXZ
                (
                    a[aIdx - 1],
                    a[aIdx],
                    b[bIdx - 1],
                    b[bIdx],
                    out var intersection
                );

                // Across all calls, each slot keeps the largest distance seen. The a side accepts
                // distances up to maxDistance inclusive, while the b side accepts only distances
                // below it.
                if (intersectionFound)
                {
                    var aDistToIntersection = currentDistanceAlongA + Vector3.Distance(a[aIdx - 1], intersection);
                    if (aDistToIntersection <= maxDistance)
                    {
                        aDist = Mathf.Max(aDist, aDistToIntersection);
                    }

                    var bDistToIntersection = currentDistanceAlongB + Vector3.Distance(b[bIdx - 1], intersection);
                    if (bDistToIntersection < maxDistance)
                    {
                        bDist = Mathf.Max(bDist, bDistToIntersection);
                    }
                }

                // Advances whether or not a crossing was found.
                currentDistanceAlongB += Vector3.Distance(b[bIdx - 1], b[bIdx]);
            }

            currentDistanceAlongA += Vector3.Distance(a[aIdx - 1], a[aIdx]);
        }
    }

    // Provides a directional vector for determining whether or not to
    // extend a line, using the given distance along the line to get an
    // appropriate centralized direction.
    private static Vector3 GetLineDirection
    (
        IList<Vector3> line,
        float dist
    )
    {
        // Walks the segments until the running length reaches dist, then uses that segment's
        // direction; past the end of the line, the last segment is used. With segments of 3 and 4
        // and dist 5, the segment from line[1] to line[2] is picked.
        var distanceSoFar = 0.0f;
        var chosenVertexIdx = line.Count - 1;
        for (var j = 1; j < line.Count; j++)
        {
            distanceSoFar += Vector3.Distance(line[j - 1], line[j]);
            if (distanceSoFar >= dist)
            {
                chosenVertexIdx = j;
                break;
            }
        }

        return (
            chosenVertexIdx > 0 ?
            line[chosenVertexIdx] - line[chosenVertexIdx - 1] :
            line[1] - line[0]
            ).normalized;
    }

    private static Vector3 GetPerpendicularPoint
    (
        Vector3 point,
        Vector3 direction,
        bool isLeftPoint,
        float length
    )
    {
        // Rotates the direction a quarter turn in the XZ plane and drops Y. Direction (1,0,0)
        // gives (0,0,1) for a left point and (0,0,-1) for a right point.
        var normalVector = isLeftPoint ?
            new Vector3(-direction.z, 0.0f, direction.x) :
            new Vector3(direction.z, 0.0f, -direction.x);
        return point + normalVector * length;
    }

    private void AddArmUV2sToMesh
    (
        MeshBuilder mb,
        IList<Vector3> line,
        float u,
        float vStart,
        float vEnd,
        bool invertV = false
    )
    {
        // An empty slice adds no UVs, matching the zero vertices it contributes.
        if (line.Count == 0)
        {
            return;
        }

        var lineLength = GeometryUtils.GetLength(line);
        var currentLineLength = 0.0f;
        for (var i = 0; i < line.Count; ++i)
        {
            if (i > 0)
            {
                currentLineLength += Vector3.Distance(line[i], line[i - 1]);
            }

            // V is interpolated by the fraction of length travelled. Points at 0, 3 and 5 on a
            // line of length 5 with V from 0 to 1 get 0, 0.6 and 1, or 1, 0.4 and 0 when inverted.
            var vT = (invertV ? lineLength - currentLineLength : currentLineLength) / lineLength;
            var v = vStart + vT * (vEnd - vStart);

            mb.AddUV(new Vector4(u, v, 0f, 0f), 1);
        }
    }
    }
}
