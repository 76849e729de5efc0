/*
 * Finds a lowest-cost path between two nodes with A* over a graph given only by a neighbor
 * callback and a cost metric. The frontier is a min-heap ordered through HeapMetric, which reads
 * the estimatedTotalCost dictionary it shares with FindPath, so each node's estimate is written
 * before the node is pushed. Popped nodes go into the explored set, and the parent links recorded
 * while relaxing edges are walked back from the goal to build the result. The search stops after
 * searchLimit pops and returns null when the goal is not reached.
 */
using Google.Maps.Collections.Generic;
using System;
using System.Collections.Generic;

namespace Google.Maps.Util.Searching
{
    /// <summary>
    /// A standard implementation of the A* algorithm.
    /// </summary>
    /// <typeparam name="TN">Tile type</typeparam>
    internal static class AStar<TN>
    {
        public delegate IEnumerable<TN> GetNeighbors(TN node);
        public delegate float Metric(TN source, TN destination);

        /// <summary>
        /// Holds a reference to the shared estimate dictionary, so later writes to it change how
        /// nodes already in the heap compare.
        /// </summary>
        private class HeapMetric<T> : IComparer<T>
        {
            private readonly Dictionary<T, float> EstimatedTotalCost;

            public HeapMetric(Dictionary<T, float> estimatedTotalCost)
            {
                EstimatedTotalCost = estimatedTotalCost;
            }

            public int Compare(T x, T y)
            {
                try
                {
                    return EstimatedTotalCost[x].CompareTo(EstimatedTotalCost[y]);
                }
                catch (KeyNotFoundException)
                {
                    // A node with no estimate compares equal to every other node.
                    return 0;
                }
            }
        }

        /// <summary>
        /// When no heuristic is given, the metric also serves as the estimate of the remaining cost
        /// to the goal.
        /// </summary>
        public static List<TN> FindPath(int searchLimit, TN start, TN goal, GetNeighbors getNeighbors, Metric metric, Metric heuristic = null)
        {
            if (heuristic == null)
            {
                heuristic = metric;
            }

            var explored = new HashSet<TN>();
            var frontierSet = new HashSet<TN>();
            var parents = new Dictionary<TN, TN>();

            var costSoFar = new Dictionary<TN, float>();
            var estimatedTotalCost = new Dictionary<TN, float>();

            // The heap orders by estimatedTotalCost, so that entry must be written before Push. 255
            // is only a starting capacity.
            var frontier = new MinHeap<TN>(255, new HeapMetric<TN>(estimatedTotalCost));
            frontier.Push(start);
            frontierSet.Add(start);

            costSoFar[start] = 0;
            // The start's estimate uses metric rather than heuristic, but it is the only node in
            // the heap, so the value does not affect order.
            estimatedTotalCost[start] = metric(start, goal);

            bool found = false;

            int count = 0;
            int peak = 0;

            while (frontier.Count > 0)
            {
                ++count;
                // searchLimit counts pops; e.g. a limit of 0 breaks before start is popped, so
                // even when start equals goal the result is null.
                if (count > searchLimit)
                {
                    break;
                }

                peak = Math.Max(frontier.Count, peak);
                var current = frontier.Pop();
                frontierSet.Remove(current);

                // The goal is accepted only when it is popped, not when it is first seen as a
                // neighbor, so a cheaper route found in the meantime can still replace its parent.
                if (current.Equals(goal))
                {
                    found = true;
                    break;
                }

                explored.Add(current);

                foreach (var neighbor in getNeighbors(current))
                {
                    if (explored.Contains(neighbor))
                    {
                        continue;
                    }
                    if (!costSoFar.ContainsKey(neighbor))
                    {
                        costSoFar[neighbor] = float.MaxValue;
                    }

                    var newCost = costSoFar[current] + metric(current, neighbor);

                    // A neighbor new to the frontier is pushed with cost so far plus heuristic;
                    // e.g. a cost of 3 plus a heuristic of 4 gives an estimate of 7.
                    if (!frontierSet.Contains(neighbor))
                    {
                        frontierSet.Add(neighbor);

                        estimatedTotalCost[neighbor] = newCost + heuristic(neighbor, goal);
                        frontier.Push(neighbor);
                    }
                    else if (costSoFar[neighbor] < newCost)
                    {
                        // The existing route is strictly cheaper; on a tie the code falls through
                        // and the new route replaces the parent.
                        continue;
                    }
                    else
                    {
                        // The priority changes while the node sits in the heap, so the heap is
                        // drained and refilled to restore its order.
                        estimatedTotalCost[neighbor] = newCost + heuristic(neighbor, goal);
                        var pending = new List<TN>(frontier.Count);
                        while (frontier.Count > 0)
                        {
                            pending.Add(frontier.Pop());
                        }
                        foreach (var node in pending)
                        {
                            frontier.Push(node);
                        }
                    }

                    // Every pushed or improved neighbor gets a parent here, and the walk below
                    // relies on each path node except start having one.
                    parents[neighbor] = current;
                    costSoFar[neighbor] = newCost;
                }
            }

            var reversed = new List<TN>();
            if (!found)
            {
                // A null result, not an empty list, means the goal was not reached within the
                // limit or before the frontier emptied.
                return null;
            }

            // The walk runs from goal back to start and is then reversed; when start equals goal
            // the path is just [goal].
            var at = goal;
            reversed.Add(at);

            while (!at.Equals(start))
            {
                at = parents[at];
                reversed.Add(at);
            }
            reversed.Reverse();

            return reversed;
        }
    }
}
