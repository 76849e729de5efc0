/*
 * Triangulates a polygon that is monotone along a given direction and returns index triples into
 * the input array. It finds the first and last vertices in sweep order and splits the boundary
 * into two chains between them. It merges the chains into one sweep order. It then walks that
 * order with a stack of vertices still waiting for triangles, emitting triangles as each new
 * vertex can see earlier ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google.Maps.Util.Geometry
{
    internal static class MonotoneTriangulator
    {
        public static int[] Triangulate(Vector2[] polygon, Vector2 direction)
        {
            MonotoneComparer comparer = new MonotoneComparer(direction);
            // Finds the first and last vertices in sweep order; because ties are broken by the
            // perpendicular, distinct points always compare unequal.
            int leftboundIndex = 0, rightboundIndex = 0;
            for (int i = 0; i < polygon.Length; ++i)
            {
                if (comparer.Compare(polygon[i], polygon[leftboundIndex]) < 0)
                {
                    leftboundIndex = i;
                }
                if (comparer.Compare(polygon[rightboundIndex], polygon[i]) < 0)
                {
                    rightboundIndex = i;
                }
            }

            // Flags vertices on the chain running forward from the first vertex up to, but not
            // including, the last. The flag decides each vertex's side and the winding of the
            // triangles it closes.
            bool[] belongsToLeftbound = new bool[polygon.Length];

            List<int> lb = new List<int>();
            List<int> rb = new List<int>();

            for (int i = leftboundIndex; i != rightboundIndex;
                    i = (i + 1) % polygon.Length)
            {
                lb.Add(i);
                belongsToLeftbound[i] = true;
            }

            for (int i = rightboundIndex; i != leftboundIndex;
                    i = (i + 1) % polygon.Length)
            {
                rb.Add(i);
            }

            // lb in direction-order, rb in opposite order.
            rb.Reverse();

            System.Collections.Generic.Queue<int> queue =
                new System.Collections.Generic.Queue<int>();

            // Produce a direction-monotone ordering of vertices
            int u = 0, b = 0;
            // A merge-sort style merge of two sorted chains. The last vertex in sweep order ends
            // rb, so it is the final entry.
            while (u < lb.Count && b < rb.Count)
            {
                if (comparer.Compare(polygon[lb[u]], polygon[rb[b]]) < 0)
                {
                    queue.Enqueue(lb[u++]);
                }
                else
                {
                    queue.Enqueue(rb[b++]);
                }
            }
            while (u < lb.Count)
            {
                queue.Enqueue(lb[u++]);
            }
            while (b < rb.Count)
            {
                queue.Enqueue(rb[b++]);
            }

            // D is the stack of pending vertices and starts with the first two in sweep order;
            // with fewer than two input vertices the queue is too short and Dequeue throws.
            List<int> D = new List<int>();
            List<int> triangles = new List<int>();
            D.Add(queue.Dequeue());
            D.Add(queue.Dequeue());

            // foreach enumerates the rest of the queue without dequeuing, starting from the third
            // vertex.
            foreach (int i in queue)
            {
                // A vertex on the opposite chain from the stack top is joined to every consecutive
                // stacked pair, with the winding chosen by its chain. The stack then shrinks to
                // the old top and the new vertex.
                if (belongsToLeftbound[i] != belongsToLeftbound[D[D.Count - 1]])
                {
                    int a = D[0];
                    for (int c = 1; c < D.Count; ++c)
                    {
                        int b2 = D[c];
                        triangles.Add(belongsToLeftbound[i] ? b2 : a);
                        triangles.Add(belongsToLeftbound[i] ? a : b2);
                        triangles.Add(i);
                        a = b2;
                    }

                    D.Clear();
                    D.Add(a);
                    D.Add(i);
                }
                else
                {

                    // On the same chain, the top is popped while the triangle it forms with the
                    // vertex below and i has positive area. The first non-positive area stops the
                    // pops, and i is pushed.
                    while (D.Count > 1)
                    {
                        int aPrev = D[D.Count - 2];
                        int bPrev = D[D.Count - 1];
                        int a = belongsToLeftbound[i] ? aPrev : bPrev;
                        int b2 = belongsToLeftbound[i] ? bPrev : aPrev;
                        if (TriangleUtils.Area(polygon[a], polygon[b2], polygon[i]) > 0)
                        {
                            triangles.Add(a);
                            triangles.Add(b2);
                            triangles.Add(i);
                            D.RemoveAt(D.Count - 1);
                        }
                        else
                        {
                            break;
                        }
                    }

                    D.Add(i);
                }
            }

            // The list always grows in groups of three, so the array holds whole triangles.
            int[] trianglesConverted = new int[triangles.Count];
            for (int i = 0; i < triangles.Count; ++i)
            {
                trianglesConverted[i] = triangles[i];
            }

            return trianglesConverted;
        }

        private class MonotoneComparer : System.Collections.Generic.IComparer<Vector2>
        {
            private Vector2 Direction;
            public MonotoneComparer(Vector2 direction)
            {
                Direction = direction;
            }

            /// <summary>
            /// Orders by projection on Direction, with exact ties broken by the projection on
            /// Direction turned 90 degrees counterclockwise. For Direction (1,0), (2,5) precedes
            /// (3,0), and (2,1) precedes (2,4).
            /// </summary>
            public int Compare(Vector2 l, Vector2 r)
            {
                float dotL = Vector2.Dot(l, Direction);
                float dotR = Vector2.Dot(r, Direction);
                if (dotL.Equals(dotR))
                {
                    Vector2 normal = new Vector2(-Direction.y, Direction.x);
                    float dotLN = Vector2.Dot(l, normal);
                    float dotRN = Vector2.Dot(r, normal);
                    return dotLN.CompareTo(dotRN);
                }

                return dotL.CompareTo(dotR);
            }
        }
    }
}
