using System;
using System.Collections.Generic;
using Google.Maps.Feature.Shape;
using Google.Maps.Feature.Style;
using Google.Maps.Util;
using Google.Maps.Util.Geometry;
using Google.Maps.Util.Material;
using UnityEngine;

namespace Google.Maps.Unity
{
  /// <summary>
  /// A mesh factory for creating 3D meshes from 3D line groups (e.g. roads).
  /// </summary>
  internal sealed class LineGroupMeshFactory : IMeshFactory<LineGroup, SegmentishStyle>
  {
    private struct EndcapUvSpace
    {
      public Vector3 forward;
      public Vector3 right;
      public float roadWidth;
      public float yOffset;
    }

    internal class LineExtrusion
    {
      public readonly IList<Vector3> Polyline;
      public readonly List<Vector3> Left;
      public readonly List<Vector3> Right;
      public readonly List<Vector3> Endcaps;

      public LineExtrusion(IList<Vector3> polyline, List<Vector3> left, List<Vector3> right, List<Vector3> endcaps)
      {
        Polyline = polyline;
        Left = left;
        Right = right;
        Endcaps = endcaps;
      }
    }

    /// <summary>
    /// The default material to use.
    /// </summary>
    public Material SegmentDefaultMaterial;

    private const int RoadZOrder = 1;
    private const int RoadBorderZOrder = 0;
    private const float MaxNonMiteredJointScale = 2.05f;
    private const float InnerJointLimit = 4.0f;
    private readonly RenderOrderManager RenderOrderManager;

    #region mesh utilities
    private const int NumEndcapVertices = 3;
    private readonly FinalizerRegister<GameObject> FinalizerRegister;

    private readonly MeshBuilder MeshBuilder = MeshBuilder.WithOneSubMesh();
    #endregion

    public LineGroupMeshFactory(RenderOrderManager renderOrderManager, FinalizerRegister<GameObject> finalizerRegister) :
      this(renderOrderManager, finalizerRegister, BaseMapMaterialUtils.CreateUniformColoredMaterial(Color.grey)) { }

    /// <summary>
    /// Constructor for the segmentish mesh factory.
    /// </summary>
    /// <param name="renderOrderManager">The render order manager for this mesh factory.</param>
    /// <param name="finalizerRegister">Finalizer register to use for generated meshes.</param>
    /// <param name="defaultMaterial">The default material to use.</param>
    public LineGroupMeshFactory(RenderOrderManager renderOrderManager, FinalizerRegister<GameObject> finalizerRegister, Material defaultMaterial)
    {
      SegmentDefaultMaterial = defaultMaterial;
      RenderOrderManager = renderOrderManager;
      FinalizerRegister = finalizerRegister;
    }

    /// <summary>
    /// Takes a gameObject with no <see cref="Mesh"/>, and adds this <see cref="LineGroup"/> to it.
    /// </summary>
    /// <param name="gameObject">The gameobject.</param>
    /// <param name="shape">The polyline to builds on top of.</param>
    /// <param name="style">The <see cref="SegmentishStyle"/> to build the mesh.</param>
    public void BuildMeshForGameObject(GameObject gameObject, LineGroup shape, SegmentishStyle style)
    {
      var meshFilter = gameObject.AddComponent<MeshFilter>();
      // The mesh is built at the road width. The same shape is built again below at the wider
      // border width, so the factory's shared MeshBuilder is cleared and reused between the two
      // calls.
      var mesh = GenerateMesh(shape, style, style.Width);
      meshFilter.mesh = mesh;
      // The finalizer destroys the generated mesh together with the GameObject. The border mesh
      // made below is registered with this object too, since only this object's finalizers run when
      // the tile is unloaded.
      FinalizerRegister.RegisterFinalizer(gameObject, () => PreviewUtils.Destroy(mesh));

      var meshRenderer = gameObject.AddComponent<MeshRenderer>();
      // With a border the road takes the fixed RoadZOrder (1), above the border's 0. Without one
      // it takes the first line's own ZOrder. This assumes Lines is not empty, which IsValidShape
      // checks.
      int zOrder = RoadZOrder;
      if (style.BorderMaterial == null)
      {
        zOrder = shape.Lines[0].ZOrder;
      }

      RenderOrderManager.RegisterRoadGameObject(gameObject, zOrder);

      Material styleMaterial = style.Material;
      if (styleMaterial == null)
      {
        styleMaterial = SegmentDefaultMaterial;
      }

      meshRenderer.sharedMaterials = new[] { styleMaterial };
      meshRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
      
      if (style.BorderMaterial != null)
      {
        var border = PreviewUtils.CreatePreviewableGameObject();
        var borderMeshFilter = border.AddComponent<MeshFilter>();
        // The border extends BorderWidth beyond each side. For example, a width of 6 with a border
        // of 1 gives an 8 m mesh drawn under the road.
        var borderWidth = style.Width + 2 * style.BorderWidth;
        var borderMesh = GenerateMesh(shape, style, borderWidth);
        borderMeshFilter.mesh = borderMesh;
        FinalizerRegister.RegisterFinalizer(gameObject, () => PreviewUtils.Destroy(borderMesh));

        var borderMeshRenderer = border.AddComponent<MeshRenderer>();
        borderMeshRenderer.sharedMaterials = new[] { style.BorderMaterial };
        borderMeshRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        // The border is parented to the road object, so it moves with the road and is removed with
        // it.
        border.transform.parent = gameObject.transform;
        RenderOrderManager.RegisterRoadGameObject(border, RoadBorderZOrder);
      }
    }

    /// <summary>
    /// All lines in a LineGroup are not technically valid, if there are two consectuive identical vertices.
    /// E.g. A-B-B-C is not valid.
    /// </summary>
    /// <param name="shape"><see cref="LineGroup"/> to check.</param>
    /// <returns>True if the shape is valid, otherwise false.</returns>
    public bool IsValidShape(LineGroup shape)
    {
      // A null or empty group is rejected. Callers may then index Lines[0] and extrude each line,
      // which needs at least two vertices.
      if (shape == null || shape.Lines == null || shape.Lines.Count == 0)
      {
        return false;
      }

      foreach (var line in shape.Lines)
      {
        if (line == null || line.Vertices == null || line.Vertices.Length < 2)
        {
          return false;
        }

        var previousVertex = line.Vertices[0];
        for (var vertexIndex = 1; vertexIndex < line.Vertices.Length; vertexIndex++)
        {
          // Repeated consecutive vertices give a zero-length segment. Its normalized direction is
          // zero, which breaks the joint maths in ExtrudeVerticesToMesh.
          if (previousVertex == line.Vertices[vertexIndex])
          {
            return false;
          }
          previousVertex = line.Vertices[vertexIndex];
        }
      }

      return true;
    }


    /// <summary>
    /// Generates a mesh for a given 3D polyline geometry.
    /// This method will generate triangles, as well as normals and UVs in the xz space.
    /// </summary>
    Mesh GenerateMesh(LineGroup shape, SegmentishStyle style, float width)
    {
      // The builder is shared by every call on this factory, so it must be cleared before each
      // mesh.
      MeshBuilder.Clear();
      BuildExtrudedVertices(MeshBuilder, shape, width);

      return MeshBuilder.GenerateMesh();
    }

    // Generates an endcap by generating a pyramid of vertices above center with the specified width and adding the vertices to the mesh parameter.
    private static void AddEndCap(int v0, int v1, MeshBuilder meshBuilder, EndcapUvSpace uvSpace, Vector3 center, Vector3 offset)
    {
      // The fan starts at v0 and walks three points around a half circle centred on the line end.
      // Each new triangle joins v1, the previous rim point and the new point.
      int lastIndex = v0;
      var halfRoadWidth = (uvSpace.roadWidth / 2.0f);
      Vector3 pyramid = Quaternion.AngleAxis(-90.0f, Vector3.up) * uvSpace.forward * halfRoadWidth;
      for (int curStep = 0; curStep < NumEndcapVertices; ++curStep)
      {
        // With three cap vertices the steps fall at 45, 90 and 135 degrees. Together with the two
        // road corners at 0 and 180 degrees, they form a half-octagon.
        var angleRotation = (float)(curStep + 1) * 180 / (NumEndcapVertices + 1);
        Quaternion rotation = Quaternion.AngleAxis(angleRotation, Vector3.up);
        var rotatedPyramid = rotation * pyramid;
        var vertex = center + rotatedPyramid;
        meshBuilder.AddVertex(vertex + offset);
        // UV x is shifted by half the width, so the cap's right edge maps to 0 and its left edge
        // to the road width. This matches the road strip's u range of 0 to width.
        float uvX = halfRoadWidth + Vector3.Dot(rotatedPyramid, uvSpace.right);
        float uvY = uvSpace.yOffset + Vector3.Dot(rotatedPyramid, uvSpace.forward);
        meshBuilder.AddUV(new Vector2(uvX, uvY));
        meshBuilder.AddTriangle(v1, lastIndex, meshBuilder.GetVertexCount() - 1);
        lastIndex = meshBuilder.GetVertexCount() - 1;
      }
    }

    internal void BuildExtrudedVertices(MeshBuilder meshBuilder, LineGroup shape, float widthMeters)
    {
      foreach (var line in shape.Lines)
      {
        Vector3[] xzVertices = VectorUtils.ToXZ3D(line.Vertices);
        ExtrudeVerticesToMesh(meshBuilder, widthMeters, xzVertices, Vector3.zero, true, true);
      }
    }

    internal static void ExtrudeVerticesToMesh(MeshBuilder meshBuilder, float widthMeters, IList<Vector3> lineVertices, Vector3 offset, bool startCap, bool endCap)
    {
      if (lineVertices.Count < 2)
      {
        Debug.LogError("Tried to extrude a line with less than two vertices. " +
            "A line must have at least two vertices to extrude.");
        return;
      }

      Vector3[] lineDirections = CalculateLineDirections(lineVertices);

      var currentUv = new Vector2(0, 0);
      var leftUv = new Vector2(widthMeters, 0);

      // This records the index of the first road vertex for the start cap, before any vertex is
      // added. When endCap is false it is 0, so the start cap is attached to vertex 0 and 1 of the
      // builder. That is only correct if the builder was empty.
      int capStart = endCap ? meshBuilder.GetVertexCount() : 0;

      for (int v = 0; v < lineVertices.Count; v++)
      {
        // lineDirections has Count+1 entries. Entry v is the segment arriving at vertex v and
        // entry v+1 is the segment leaving it. At the two ends the padding copies make the end
        // joints straight.
        Vector3 currentUnit = lineDirections[v + 1];
        Vector3 previousUnit = -lineDirections[v];

        // Road UV only considers a 2D path, so we'll ignore the Y-component of roadUnits.
        Vector3 innerAngleUnit, previousRightPerp;
        bool turnsLeft;
        GetInnerAngles(previousUnit, currentUnit, out innerAngleUnit, out previousRightPerp, out turnsLeft);

        // The smallest perpendicular product used when scaling the inner joint.
        float minInnerRightPerpProduct = 0.125f;

        // The dot product of the rotated "right" directions of the current and previous segments.
        // This will be 0 at 90 degree angles, -1 at 180 degee angles, and 1 at 0 degree angles.
        float rightPerpProduct = Mathf.Abs(Vector3.Dot(innerAngleUnit, previousRightPerp));

        // Joints whose outer offset is at most 2.05 times half the width are mitred. Beyond that
        // the joint is chopped, which keeps sharp turns from producing long spikes.
        float maxMiteredInnerRoadHeight = (MaxNonMiteredJointScale * widthMeters) / 2.0f;

        float outerTurnScale;
        Vector3 innerPoint, outerPoint;
        if (rightPerpProduct > Mathf.Epsilon)
        {
          // The multiplier to apply below the outer joint.
          outerTurnScale = (widthMeters / 2.0f) / rightPerpProduct;

          // The multiplier to apply above the inner joint.
          // Value is roughly scaled 0-1, for normal (non-acute) angles.
          float innerTurnScale = (widthMeters / 2.0f) / Mathf.Max(minInnerRightPerpProduct, rightPerpProduct);

          // Compute the inner and outer joint points in world space.
          innerPoint = lineVertices[v] + innerTurnScale * innerAngleUnit;
          outerPoint = lineVertices[v] - outerTurnScale * innerAngleUnit;
        }
        else
        {
          // No usable joint direction, so offset the points perpendicular to the previous segment.
          outerTurnScale = 0.0f;
          Vector3 perpendicular = new Vector3(-previousUnit.z, 0.0f, previousUnit.x);
          innerPoint = lineVertices[v] + widthMeters / 2.0f * perpendicular;
          outerPoint = lineVertices[v] - widthMeters / 2.0f * perpendicular;
        }

        // The first vertex always uses a standard pair, because a chopped joint refers back to the
        // previous pair's vertices, and there is none yet.
        if (outerTurnScale < maxMiteredInnerRoadHeight || v == 0)
        {
          // Generate standard joint mesh.
          if (turnsLeft)
          {
            meshBuilder.AddVertex(innerPoint);
            meshBuilder.AddVertex(outerPoint);
          }
          else
          {
            meshBuilder.AddVertex(outerPoint);
            meshBuilder.AddVertex(innerPoint);
          }

          if (v > 0)
          {
            // These two triangles join the previous pair (count-4, count-3) to the pair just
            // added.
            meshBuilder.AddUpFacingTriangleFromIndices(meshBuilder.GetVertexCount() - 4, meshBuilder.GetVertexCount() - 3, meshBuilder.GetVertexCount() - 2);
            meshBuilder.AddUpFacingTriangleFromIndices(meshBuilder.GetVertexCount() - 2, meshBuilder.GetVertexCount() - 3, meshBuilder.GetVertexCount() - 1);
          }

          meshBuilder.AddUV(currentUv);
          meshBuilder.AddUV(leftUv);
        }
        else
        {
          // Generate larger "chopped" joints for inner corner of extreme turns.
          float innerHeightAboveMaximum = outerTurnScale - (maxMiteredInnerRoadHeight);
          // This is the distance along the next segment at which the mitre is cut off. For such a
          // sharp turn the dot product with the bisector is well away from zero.
          float distancePastLastSegmentEnd = innerHeightAboveMaximum / Vector3.Dot(currentUnit, innerAngleUnit);
          Vector3 nextInnerPoint = outerPoint + currentUnit * distancePastLastSegmentEnd;
          Vector3 nextOuterPoint = outerPoint + previousUnit * distancePastLastSegmentEnd;

          if (turnsLeft)
          {
            meshBuilder.AddVertex(nextOuterPoint);
            meshBuilder.AddVertex(innerPoint);
            meshBuilder.AddVertex(nextInnerPoint);

            // A chopped joint adds three vertices instead of two. Its triangles bridge from the
            // previous pair through the cut edge to the new pair. Because of this, later index
            // arithmetic relies only on the last two vertices being a left/right pair.
            int startIndex = meshBuilder.GetVertexCount();

            meshBuilder.AddUpFacingTriangleFromIndices(startIndex - 5, startIndex - 4, startIndex - 2);
            meshBuilder.AddUpFacingTriangleFromIndices(startIndex - 2, startIndex - 4, startIndex - 3);
            meshBuilder.AddUpFacingTriangleFromIndices(startIndex - 2, startIndex - 3, startIndex - 1);

            meshBuilder.AddUV(leftUv);
            meshBuilder.AddUV(currentUv);
            meshBuilder.AddUV(leftUv);
          }
          else // Turns right
          {
            meshBuilder.AddVertex(nextOuterPoint);
            meshBuilder.AddVertex(nextInnerPoint);
            meshBuilder.AddVertex(innerPoint);

            int startIndex = meshBuilder.GetVertexCount();

            meshBuilder.AddUpFacingTriangleFromIndices(startIndex - 5, startIndex - 3, startIndex - 1);
            meshBuilder.AddUpFacingTriangleFromIndices(startIndex - 5, startIndex - 4, startIndex - 1);
            meshBuilder.AddUpFacingTriangleFromIndices(startIndex - 2, startIndex - 3, startIndex - 1);

            meshBuilder.AddUV(currentUv);
            meshBuilder.AddUV(currentUv);
            meshBuilder.AddUV(leftUv);
          }
        }

        if (v < lineVertices.Count - 1)
        {
          // The v coordinate accumulates world distance along the line, so textures tile in
          // metres. The final total is also used as the end cap's UV y offset.
          currentUv.y += (lineVertices[v + 1] - lineVertices[v]).magnitude;
          leftUv.y += (lineVertices[v + 1] - lineVertices[v]).magnitude;
        }
      }

      // The end cap is attached to the last two road vertices. It must be read before any cap
      // vertices are added.
      int capEnd = meshBuilder.GetVertexCount() - 1;

      if (startCap)
      {
        var forward = (lineVertices[1] - lineVertices[0]).normalized;
        EndcapUvSpace uvSpace = new EndcapUvSpace
        {
            right = Vector3.Cross(forward, Vector3.up),
            forward = -forward,
            roadWidth = widthMeters,
            yOffset = 0.0f
        };

        // The start cap faces backwards, hence the negated forward, and its UV y starts at 0.
        AddEndCap(capStart, capStart + 1, meshBuilder, uvSpace, lineVertices[0], offset);
      }

      if (endCap)
      {
        var forward = (lineVertices[lineVertices.Count - 1] - lineVertices[lineVertices.Count - 2]).normalized;
        EndcapUvSpace uvSpace = new EndcapUvSpace
        {
            right = Vector3.Cross(forward, Vector3.up),
            forward = forward,
            roadWidth = widthMeters,
            yOffset = currentUv.y
        };

        AddEndCap(capEnd, capEnd - 1, meshBuilder, uvSpace, lineVertices[lineVertices.Count - 1], offset);
      }
    }

    internal static LineExtrusion ExtrudeVertices(float widthMeters, IList<Vector3> lineVertices, Vector3 offset, bool startCap, bool endCap)
    {
      var simpleMeshBuilder = MeshBuilder.WithOneSubMesh();
      ExtrudeVerticesToMesh(simpleMeshBuilder, widthMeters, lineVertices, offset, startCap, endCap);
      var vertices = simpleMeshBuilder.GetVertices();

      List<Vector3> left = new List<Vector3>(), right = new List<Vector3>(), endcaps = new List<Vector3>();

      var numCaps = (startCap ? 1 : 0) + (endCap ? 1 : 0);
      // Each cap adds exactly three vertices (NumEndcapVertices) at the end of the buffer.
      // Everything before them is road vertices, alternating between the two sides. A chopped
      // joint's three vertices break this pairing.
      var numRoad = vertices.Length - NumEndcapVertices * numCaps;
      for (var i = 0; i < vertices.Length; ++i)
      {
        if (i >= numRoad)
        {
          endcaps.Add(vertices[i]);
        }
        else if (i % 2 == 0)
        {
          left.Add(vertices[i]);
        }
        else
        {
          right.Add(vertices[i]);
        }
      }

      return new LineExtrusion(lineVertices, left, right, endcaps);
    }

    private static Vector3[] CalculateLineDirections(IList<Vector3> lineVertices)
    {
      // This array stores the direction of each line. This is needed because we will need the directions of the segment at each vertex.
      Vector3[] lineDirections = new Vector3[lineVertices.Count + 1];
      // We fill it up with two extra "lines" at the front and back which don't exist in order to have a clean way of calculating the final joints.
      lineDirections[0] = (lineVertices[1] - lineVertices[0]).normalized;
      for (int j = 0; j < lineVertices.Count - 1; j++)
      {
        lineDirections[j + 1] = (lineVertices[j + 1] - lineVertices[j]).normalized;
      }

      int last = lineVertices.Count - 1;
      // The last entry repeats the final segment's direction, so the last vertex also sees a
      // straight joint.
      lineDirections[lineDirections.Length - 1] = (lineVertices[last] - lineVertices[last - 1]).normalized;

      return lineDirections;
    }

    // Gets the inner angles for a turning road defined by previousUnit-[current point]-nextUnit unit vectors.
    private static void GetInnerAngles(Vector3 previousUnit, Vector3 nextUnit, out Vector3 innerAngleUnit, out Vector3 previousRightPerpUnit, out bool turnsLeft)
    {
      var turnAngle = Vector3.Angle(nextUnit, previousUnit);
      // If the angle is two straight, we have to use Vector3.up as the turnAxis, otherwise it'll generate mangled road.
      var turnAxis = turnAngle > 179.0f ? Vector3.up : Vector3.Cross(nextUnit, previousUnit).normalized;
      // Rotating the next direction by half the turn gives the bisector pointing into the inner
      // side of the corner.
      innerAngleUnit = Quaternion.AngleAxis(turnAngle / 2.0f, turnAxis) * nextUnit;

      previousRightPerpUnit = Vector3.Cross(previousUnit, Vector3.up);
      // The sign of the turn axis against up says which side is inner. This decides the vertex
      // ordering.
      turnsLeft = Vector3.Dot(turnAxis, Vector3.up) > 0;
    }
  }
}
