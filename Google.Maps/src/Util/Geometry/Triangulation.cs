/*
 * Holds index-based triangle meshes in 2D and 3D: a vertex array plus a flat index array read in
 * groups of three. Helpers list triangle edges, find the boundary, convert between the two forms
 * and print the data as code-like text.
 */
using Google.Maps.Util.Geometry;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
///     Carries info about 2D and 3D triangulations.
/// </summary>
namespace Google.Maps.Util.Geometry
{
    internal struct Triangulation2
    {
        /// <summary>
        /// readonly fixes only the array references; the constructor stores the given arrays as
        /// they are, so a caller that changes them changes this triangulation.
        /// </summary>
        public readonly Vector2[] Vertices;
        public readonly int[] Triangles;

        public Triangulation2(Vector2[] vertices, int[] triangles)
        {
            Vertices = vertices;
            Triangles = triangles;
        }

        public IEnumerable<Edge<int>> TriangleEdges()
        {
            for (int i = 0; i < Triangles.Length; i += 3)
            {
                // Steps (tail, head) through (2,0), (0,1) and (1,2), so triangle (a,b,c) yields
                // c→a, a→b and b→c in its own winding.
                for (int head = 0, tail = 2; head < 3; tail = head++)
                {
                    yield return new Edge<int>(Triangles[i + tail], Triangles[i + head]);
                }
            }
        }

        public HashSet<Edge<int>> BoundaryEdges()
        {
            HashSet<Edge<int>> edges = new HashSet<Edge<int>>();
            foreach (Edge<int> edge in TriangleEdges())
            {
                Edge<int> reverse = edge.Reverse();
                // An edge cancels against its reverse if the reverse was seen first. Edges shared
                // by two triangles of the same winding vanish. For (0,1,2) and (0,2,3), 2→0 and
                // 0→2 cancel, leaving 0→1, 1→2, 3→0 and 2→3.
                if (edges.Contains(reverse))
                {
                    edges.Remove(reverse);
                }
                else
                {
                    edges.Add(edge);
                }
            }
            return edges;
        }

        public Triangulation3 ProjectFromXY(float z = 0)
        {
            // The index array is cloned, so the result does not share it with this triangulation.
            return new Triangulation3(Vertices.ProjectOntoOffsetXY3D(z),
                                      (int[])Triangles.Clone());
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (Vector2 v in Vertices)
            {
                // Format 0.0## prints one to three decimals, so 1 prints as 1.0 and 0.12345 as
                // 0.123.
                sb.AppendFormat("Vector2({0:0.0##}f, {1:0.0##}f),\n", v.x, v.y);
            }
            for (int i = 0; i < Triangles.Length; i += 3)
            {
                sb.AppendFormat("{0}, {1}, {2},\n", Triangles[i + 0], Triangles[i + 1], Triangles[i + 2]);
            }

            return sb.ToString();
        }
    }

    internal struct Triangulation3
    {
        public readonly Vector3[] Vertices;
        public readonly int[] Triangles;

        public Triangulation3(Vector3[] vertices, int[] triangles)
        {
            Vertices = vertices;
            Triangles = triangles;
        }

        public Triangulation2 ProjectOntoXY()
        {
            return new Triangulation2(Vertices.ProjectOntoXY2D(), (int[])Triangles.Clone());
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (Vector3 v in Vertices)
            {
                sb.AppendFormat("Vector3({0:0.0##}f, {1:0.0##}f, {2:0.0##}f),\n", v.x, v.y, v.z);
            }
            // Prints the vertices a second time as 2D points, dropping z.
            foreach (Vector3 v in Vertices)
            {
                sb.AppendFormat("Point2({0:0.0##}, {1:0.0##}),\n", v.x, v.y);
            }
            for (int i = 0; i < Triangles.Length; i += 3)
            {
                sb.AppendFormat("{0}, {1}, {2},\n", Triangles[i + 0], Triangles[i + 1], Triangles[i + 2]);
            }

            return sb.ToString();
        }
    }
}
