/*
 * Builds a debug view of a road lattice as Unity objects: one parent GameObject with child mesh
 * objects that all share one material. Edge segments become flat quads on the XZ plane, split into
 * chunks of at most 1000 segments per mesh. Boundary nodes become small tetrahedron pins, all in
 * one mesh. AddLine and AddPin append to a MeshBuilder and take its current vertex count as their
 * base index, so many calls can fill the same builder before GenerateMesh.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Google.Maps.Unity.Intersections {
  internal static class RoadLatticeDebugUtils {
    public static GameObject MakeRoadLatticeGameObject(RoadLattice lattice, Material material) {
      var parent = new GameObject();
      parent.name = "Road Lattice";
      var segments = lattice.GetEdgeSegments();
      MakeSublatticeMeshes(parent, segments, material);

      MakeBoundaryPins(parent, lattice, material);

      return parent;
    }

    private static void MakeSublatticeMeshes(
        GameObject parent, List<RoadLattice.LineSegment2D> segments, Material material) {
      // Each segment adds two 4-vertex quads, so a chunk holds at most 8000 vertices; 2500
      // segments give meshes of 1000, 1000 and 500.
      int maxPerMesh = 1000;
      var mb = MeshBuilder.WithOneSubMesh();
      for (int firstSegment = 0; firstSegment < segments.Count; firstSegment += maxPerMesh) {
        mb.Clear();
        var meshGameObject = new GameObject();
        meshGameObject.name = "Sublattice";
        var renderer = meshGameObject.AddComponent<MeshRenderer>();
        meshGameObject.transform.parent = parent.transform;
        var meshFilter = meshGameObject.AddComponent<MeshFilter>();

        mb.Clear();
        for (int i = firstSegment; i < segments.Count && i < firstSegment + maxPerMesh; i++) {
          var start = segments[i].Start;
          var end = segments[i].End;
          var midpoint = (start + end) / 2f;

          // Each segment is drawn as two pieces, one from each end toward the midpoint, leaving a
          // gap of 2 * chevronLen in the middle; a 4-unit segment gets chevronLen 0.5 (gap from
          // 1.5 to 2.5) and a 20-unit one is capped at 1 (gap from 9 to 11).
          float chevronLen = Mathf.Min((end - start).magnitude / 8f, 1f);
          var dir = (end - start).normalized;
          var chevronStart = midpoint - dir * chevronLen;
          var chevronEnd = midpoint + dir * chevronLen;
          AddLine(mb, start, chevronStart, 1f);
          AddLine(mb, end, chevronEnd, 1f);
        }
        meshFilter.sharedMesh = mb.GenerateMesh();
        renderer.sharedMaterial = material;
      }
    }

    private static void MakeBoundaryPins(GameObject parent, RoadLattice lattice, Material material) {
      var mb = MeshBuilder.WithOneSubMesh();
      var meshGameObject = new GameObject();
      meshGameObject.name = "Lattice Boundary Pins";
      var renderer = meshGameObject.AddComponent<MeshRenderer>();
      meshGameObject.transform.parent = parent.transform;
      var meshFilter = meshGameObject.AddComponent<MeshFilter>();

      foreach (var location in lattice.GetLocationsOfNodeType(
                   RoadLatticeNode.RoadLatticeNodeType.Boundary)) {
        // Pins are 5 units tall, sitting on the node location.
        AddPin(mb, location, 5f);
      }
      meshFilter.sharedMesh = mb.GenerateMesh();
      // Pins are solid shapes, so normals and tangents are computed from their triangles; the flat
      // line meshes skip this step.
      meshFilter.sharedMesh.RecalculateNormals();
      meshFilter.sharedMesh.RecalculateTangents();
      renderer.sharedMaterial = material;
    }

    /// <summary>
    /// Maps 2D (x, y) to world (x, 0, y); widthDir is perpendicular to the line in the XZ plane, so
    /// the quad spans 2 * width across, with width on each side of the line.
    /// </summary>
    private static void AddLine(MeshBuilder mb, Vector2 p1, Vector2 p2, float width) {
      var start = new Vector3(p1.x, 0, p1.y);
      var goal = new Vector3(p2.x, 0, p2.y);
      var lineDir = goal - start;
      float mag = lineDir.magnitude;
      lineDir = lineDir.normalized * mag;
      Vector3 widthDir = Vector3.Cross(lineDir, Vector3.down).normalized * width;

      int curVert = mb.GetVertexCount();
      mb.AddVertex(start + widthDir);
      mb.AddVertex(goal + widthDir);
      mb.AddVertex(goal - widthDir);
      mb.AddVertex(start - widthDir);

      // Two triangles cover the quad using corners 0-3-1 and 1-3-2 of the four vertices just
      // added.
      mb.AddTriangle(curVert, curVert + 3, curVert + 1, 0);
      mb.AddTriangle(curVert + 1, curVert + 3, curVert + 2, 0);

      // The v coordinate runs from 0 to length / width, so a texture repeats along the line
      // instead of stretching; a 10-unit line with width 1 gets v from 0 to 10.
      float aspect = mag / width;
      mb.AddUV(new Vector4(0f, 0f), 0);
      mb.AddUV(new Vector4(0f, aspect), 0);
      mb.AddUV(new Vector4(1f, aspect), 0);
      mb.AddUV(new Vector4(1f, 0f), 0);
    }

    /// <summary>
    /// The first three vertices share one height and the last is the origin, so the pin points down
    /// and its tip touches the node location.
    /// </summary>
    private static readonly Vector3[] TetrahedronVertices = new[] {
      new Vector3(Mathf.Sqrt(0.8888889f), 1.3333334f, 0f),
      new Vector3(-Mathf.Sqrt(0.22222222f), 1.3333334f, Mathf.Sqrt(0.6666667f)),
      new Vector3(-Mathf.Sqrt(0.22222222f), 1.3333334f, -Mathf.Sqrt(0.6666667f)),
      Vector3.zero
    };

    /// <summary>
    /// Each of the four faces gets its own three vertices (12 in total) rather than sharing
    /// corners, so RecalculateNormals gives each face a flat normal.
    /// </summary>
    private static void AddPin(MeshBuilder mb, Vector2 position, float size) {
      var center = new Vector3(position.x, 0, position.y);
      int baseIndex = mb.GetVertexCount();

      var a = TetrahedronVertices[0] * size + center;
      var b = TetrahedronVertices[1] * size + center;
      var c = TetrahedronVertices[2] * size + center;
      var d = TetrahedronVertices[3] * size + center;

      mb.AddVertex(c);
      mb.AddVertex(b);
      mb.AddVertex(a);

      mb.AddVertex(d);
      mb.AddVertex(a);
      mb.AddVertex(b);

      mb.AddVertex(d);
      mb.AddVertex(b);
      mb.AddVertex(c);

      mb.AddVertex(d);
      mb.AddVertex(c);
      mb.AddVertex(a);

      mb.AddTriangle(baseIndex, baseIndex + 1, baseIndex + 2, 0);
      mb.AddTriangle(baseIndex + 3, baseIndex + 4, baseIndex + 5, 0);
      mb.AddTriangle(baseIndex + 6, baseIndex + 7, baseIndex + 8, 0);
      mb.AddTriangle(baseIndex + 9, baseIndex + 10, baseIndex + 11, 0);
    }
  }
}
