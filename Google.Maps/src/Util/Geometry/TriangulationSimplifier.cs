/*
 * Shrinks a triangle mesh by removing vertices that the area it covers in the xy plane does not
 * need, then compacting the vertex array. SimplifyTriangles finds vertices whose ring of triangles
 * is closed, or can be closed by a flat triangle because the vertex sits on a straight boundary.
 * It deletes each such fan and refills the hole with TriangulateStar, an ear clipper steered by an
 * inner kernel point. Simplify runs this on xy coordinates and then RemoveUnusedVertices drops and
 * merges vertices; the 2D overloads pass through the 3D ones at z = 0.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Google.Maps.Util.Geometry
{
    internal static class TriangulationSimplifier
    {
        public static int[] TriangulateStar(Vector2[] vertices, Vector2 kernel)
        {
            // prev and next form a circular doubly linked list, so clipping a vertex only relinks
            // its neighbours; for five vertices, prev[0] = 4 and next[4] = 0.
            int[] prev = new int[vertices.Length];
            int[] next = new int[vertices.Length];
            for (int i = 0; i < vertices.Length; ++i)
            {
                prev[i] = (i - 1 + vertices.Length) % vertices.Length;
                next[i] = (i + 1) % vertices.Length;
            }

            Queue<int> convex = new Queue<int>();
            HashSet<int> reflex = new HashSet<int>();
            // Each vertex goes into exactly one set, with zero area counted as convex, so the two
            // counts together always equal the vertices still linked.
            for (int i = 0; i < vertices.Length; ++i)
            {
                if (TriangleUtils.Area(vertices[prev[i]],
                                        vertices[i],
                                        vertices[next[i]]) >= 0)
                {
                    convex.Enqueue(i);
                }
                else
                {
                    reflex.Add(i);
                }
            }
            List<int> triangles = new List<int>();
            // Clips ears until three vertices remain; with fewer than three input vertices the
            // loop is skipped and the final Dequeue calls throw.
            while (convex.Count + reflex.Count > 3)
            {
                int c = convex.Dequeue();
                int p = prev[c];
                int n = next[c];
                // Clips only when the orientation of next, kernel and previous is non-negative,
                // which tests the kernel against the diagonal replacing the ear; otherwise the
                // vertex is retried after the others.
                if (TriangleUtils.Area(vertices[n], kernel, vertices[p]) < 0)
                {
                    convex.Enqueue(c);
                    continue;
                }

                // Only add clockwise triangles.
                if (TriangleUtils.Area(vertices[p],
                                        vertices[c],
                                        vertices[n]) > 0)
                {
                    triangles.Add(p);
                    triangles.Add(c);
                    triangles.Add(n);
                }

                // Zero-area ears are unlinked without a triangle, so collinear vertices drop out
                // and fewer than n minus 2 triangles can result.
                next[p] = n;
                prev[n] = p;

                // Removing c changes only the angles at p and n, so only they are rechecked. A
                // reflex one that became convex joins the queue; a convex one stays queued.
                if (reflex.Contains(p)
                    && TriangleUtils.Area(vertices[prev[p]],
                                vertices[p],
                                vertices[n]) >= 0)
                {
                    convex.Enqueue(p);
                    reflex.Remove(p);
                }
                if (reflex.Contains(n)
                    && TriangleUtils.Area(vertices[p],
                        vertices[n],
                        vertices[next[n]]) >= 0)
                {
                    convex.Enqueue(n);
                    reflex.Remove(n);
                }
            }
            // The three remaining queued vertices form the last triangle in dequeue order, without
            // the area check used above.
            triangles.Add(convex.Dequeue());
            triangles.Add(convex.Dequeue());
            triangles.Add(convex.Dequeue());

            int[] trianglesConverted = new int[triangles.Count];
            for (int i = 0; i < trianglesConverted.Length; ++i)
            {
                trianglesConverted[i] = triangles[i];
            }

            return trianglesConverted;
        }

        /// <summary>
        ///     Given a working triangulation type, removes all unreferenced vertices.
        /// </summary>
        public static Triangulation3 RemoveUnusedVertices(Triangulation3 triangulation)
        {
            Vector3[] vertices = triangulation.Vertices;
            int[] triangles = triangulation.Triangles;
            // Bitmap containing all vertices referenced by this triangulation.
            bool[] containedVertices = new bool[vertices.Length];
            foreach (int vertex in triangles)
            {
                containedVertices[vertex] = true;
            }

            // Build an index mapping vertices to new vertex indices.
            Dictionary<Vector3, int> vertexMap = new Dictionary<Vector3, int>();
            for (int i = 0; i < vertices.Length; ++i)
            {
                // Keys are positions, so referenced vertices with equal coordinates merge, and new
                // indices follow the first referencing index. Example: vertices A, B, A, C with
                // triangle (2,3,1) map B→0, A→1, C→2, and the triangle becomes (1,2,0).
                if (containedVertices[i] && !vertexMap.ContainsKey(vertices[i]))
                {
                    vertexMap.Add(vertices[i], vertexMap.Count);
                }
            }

            // Construct new vertex array.
            Vector3[] newVertices = new Vector3[vertexMap.Count];
            foreach (KeyValuePair<Vector3, int> pair in vertexMap)
            {
                newVertices[pair.Value] = pair.Key;
            }

            // Assign new triangle indices.
            int[] newTriangles = new int[triangles.Length];
            for (int i = 0; i < newTriangles.Length; ++i)
            {
                newTriangles[i] = vertexMap[vertices[triangles[i]]];
            }

            return new Triangulation3(newVertices, newTriangles);
        }

        /// <summary>
        ///     Given a working 2D triangulation type, removes all unreferenced vertices.
        /// </summary>
        public static Triangulation2 RemoveUnusedVertices(Triangulation2 triangulation)
        {
            // Lifting to z = 0 makes the 3D routine's position merging compare xy alone;
            // projecting back drops z again.
            return RemoveUnusedVertices(triangulation.ProjectFromXY()).ProjectOntoXY();
        }

        public static int[] SimplifyTriangles(Vector2[] vertices, int[] triangles)
        {
            // vertexAdjacency holds undirected neighbour sets.
            HashSet<int>[] vertexAdjacency = new HashSet<int>[vertices.Length];
            for (int i = 0; i < vertexAdjacency.Length; ++i)
            {
                vertexAdjacency[i] = new HashSet<int>();
            }

            // Map from directed edges to incident triangles.
            Dictionary<Edge<int>, IndexedTriangle> edges
                = new Dictionary<Edge<int>, IndexedTriangle>();

            for (int i = 0; i < triangles.Length; i += 3)
            {
                IndexedTriangle triangle =
                    new IndexedTriangle(triangles[i], triangles[i + 1], triangles[i + 2]);
                for (int j = 0; j < 3; ++j)
                {
                    // Each triangle is stored under all three of its directed edges; a later
                    // triangle with the same directed edge overwrites the earlier one.
                    edges[triangle.AB] = triangle;

                    vertexAdjacency[triangle.A].Add(triangle.B);
                    vertexAdjacency[triangle.B].Add(triangle.A);

                    triangle = triangle.PermutedClockwise();
                }
            }

            // Vertices are only collected here and removed afterwards, so classification sees the
            // input fans plus any closing triangles added in this loop.
            List<int> intermediateVertices = new List<int>();

            // Remove concentric edges of triangles.
            for (int i = 0; i < vertices.Length; ++i)
            {
                if (vertexAdjacency[i].Count == 0)
                {
                    continue;
                }

                int prevConcentricVertex = -1;
                int nextConcentricVertex = -1;
                // A neighbour v lacking a triangle edge v→i or i→v marks an open side of i's fan;
                // only the last such neighbour of each kind is remembered.
                foreach (int vertex in vertexAdjacency[i])
                {
                    Edge<int> iv = new Edge<int>(vertex, i);
                    if (!edges.ContainsKey(iv))
                    {
                        prevConcentricVertex = vertex;
                    }
                    if (!edges.ContainsKey(iv.Reverse()))
                    {
                        nextConcentricVertex = vertex;
                    }
                }
                // If i lies exactly on the line between its two open-side neighbours, the
                // zero-area triangle (next, prev, i) closes its fan. Resetting both markers then
                // lets i be removed. An exact zero is required, so nearly straight boundaries keep
                // their vertices.
                if (prevConcentricVertex != -1 && nextConcentricVertex != -1 &&
                    TriangleUtils.Area(vertices[nextConcentricVertex],
                        vertices[prevConcentricVertex],
                        vertices[i])
                            == 0)
                {
                    IndexedTriangle triangle =
                            new IndexedTriangle(nextConcentricVertex, prevConcentricVertex, i);
                    for (int j = 0; j < 3; ++j)
                    {
                        edges[triangle.AB] = triangle;

                        vertexAdjacency[triangle.A].Add(triangle.B);
                        vertexAdjacency[triangle.B].Add(triangle.A);

                        triangle = triangle.PermutedClockwise();
                    }

                    prevConcentricVertex = nextConcentricVertex = -1;
                }

                // Only vertices with no remaining open side are removed; a vertex with any open
                // side stays.
                if (prevConcentricVertex == -1 && nextConcentricVertex == -1)
                {
                    intermediateVertices.Add(i);
                }
            }

            foreach (int vertex in intermediateVertices)
            {
                // Arbitrarily select first vertex.
                int adj = -1;
                foreach (int first in vertexAdjacency[vertex])
                {
                    adj = first;
                    break;
                }

                // Walk the vertex's adjacent triangles.
                List<int> adjacentVertices = new List<int>();
                adjacentVertices.Add(adj);
                // Each step takes the triangle owning vertex→adj and moves to its C, circling the
                // closed fan in the triangles' winding. The walk stops once the ring has as many
                // entries as vertex has neighbours.
                while (adjacentVertices.Count < vertexAdjacency[vertex].Count)
                {
                    adj = edges[new Edge<int>(vertex, adj)].C;
                    adjacentVertices.Add(adj);
                }

                // Clear any existing vertex adjacency.
                vertexAdjacency[vertex].Clear();

                // Clear or update any adjacent structures.
                for (int i = 0; i < adjacentVertices.Count; ++i)
                {
                    // Only links to the removed vertex are cut; ring vertices keep their links to
                    // each other.
                    vertexAdjacency[adjacentVertices[i]].Remove(vertex);

                    Edge<int> edge = new Edge<int>(vertex, adjacentVertices[i]);
                    if (edges.ContainsKey(edge))
                    {
                        // Deletes each fan triangle under all three rotations, its outer ring edge
                        // included, so only the new triangles define that area afterwards.
                        IndexedTriangle removedTriangle = edges[edge];
                        edges.Remove(removedTriangle.AB);
                        edges.Remove(removedTriangle.BC);
                        edges.Remove(removedTriangle.CA);
                    }
                }

                // Create and triangulate polygon.
                Vector2[] star = new Vector2[adjacentVertices.Count];
                for (int i = 0; i < star.Length; ++i)
                {
                    star[i] = vertices[adjacentVertices[i]];
                }

                // The ring, in walk order, is the star polygon and the removed vertex's position
                // is its kernel; the returned indices point into star and are mapped back through
                // adjacentVertices.
                int[] newTriangles = TriangulateStar(star, vertices[vertex]);
                for (int i = 0; i < newTriangles.Length; i += 3)
                {
                    IndexedTriangle triangle =
                        new IndexedTriangle(adjacentVertices[newTriangles[i]],
                                            adjacentVertices[newTriangles[i + 1]],
                                            adjacentVertices[newTriangles[i + 2]]);
                    for (int j = 0; j < 3; ++j)
                    {
                        // New triangles are registered like the input ones, so later vertices in
                        // the list walk the updated fans.
                        edges[triangle.AB] = triangle;

                        vertexAdjacency[triangle.A].Add(triangle.B);
                        vertexAdjacency[triangle.B].Add(triangle.A);

                        triangle = triangle.PermutedClockwise();
                    }
                }
            }

            // Walk the edges to build a list of vertex indices.
            List<int> uniqueTriangles = new List<int>();
            foreach (IndexedTriangle triangle in edges.Values)
            {
                // Each surviving triangle is stored under three rotations, and IsCanonical keeps
                // one, so each is emitted once, possibly rotated but with its winding kept.
                if (triangle.IsCanonical())
                {
                    uniqueTriangles.Add(triangle.A);
                    uniqueTriangles.Add(triangle.B);
                    uniqueTriangles.Add(triangle.C);
                }
            }

            int[] uniqueTrianglesConverted = new int[uniqueTriangles.Count];
            for (int i = 0; i < uniqueTrianglesConverted.Length; ++i)
            {
                uniqueTrianglesConverted[i] = uniqueTriangles[i];
            }

            return uniqueTrianglesConverted;
        }

        public static Triangulation3 Simplify(Triangulation3 triangulation)
        {
            // Decisions use xy only, while the original 3D vertices are passed on, so remaining
            // vertices keep their z.
            Vector2[] vertices = triangulation.Vertices.ProjectOntoXY2D();
            int[] triangles = SimplifyTriangles(vertices, triangulation.Triangles);
            return RemoveUnusedVertices(new Triangulation3(triangulation.Vertices, triangles));
        }

        public static Triangulation2 Simplify(Triangulation2 triangulation)
        {
            int[] triangles = SimplifyTriangles(triangulation.Vertices, triangulation.Triangles);
            return RemoveUnusedVertices(new Triangulation2(triangulation.Vertices, triangles));
        }

        /// <summary>
        /// An index triple whose rotations all describe the same triangle; AB, BC and CA are its
        /// directed edges in winding order.
        /// </summary>
        private struct IndexedTriangle
        {
            public int A;
            public int B;
            public int C;

            public IndexedTriangle(int a, int b, int c)
            {
                A = a;
                B = b;
                C = c;
            }

            public Edge<int> AB { get { return new Edge<int>(A, B); } }
            public Edge<int> BC { get { return new Edge<int>(B, C); } }
            public Edge<int> CA { get { return new Edge<int>(C, A); } }

            public bool IsCanonical()
            {
                // Example: (5,2,7) is stored as (5,2,7), (2,7,5) and (7,5,2), and only (2,7,5)
                // passes. The second clause picks (3,3,5) among the rotations of a triangle with a
                // repeated index.
                return A < B && A < C || A == B && B <= C;
            }

            public IndexedTriangle PermutedClockwise()
            {
                // Rotating the labels keeps the cyclic order, so the winding is unchanged.
                return new IndexedTriangle(B, C, A);
            }
        }
    }
}
