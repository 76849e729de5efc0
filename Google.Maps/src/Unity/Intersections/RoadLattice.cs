using System.Collections.Generic;
using Google.Maps.Collections.Generic;
using Google.Maps.Coord;
using Google.Maps.Feature.Shape;
using Google.Maps.Logging;
using Google.Maps.Util;
using Google.Maps.Util.Searching;
using UnityEngine;

namespace Google.Maps.Unity.Intersections
{
    /// <summary>
    /// Holds relational information about roads: Contextual information about
    /// how a road connects to others, influencing how intersections are rendered.
    /// Can also be used to find viable walking/driving paths through the
    /// world.
    /// </summary>
    ///
    /// NOTE: While roads which are in the Lattice are always connected,
    /// we don't gurantee that the roads you can query from the lattice
    /// are of the same-type. This is because if our data provider determines
    /// that a subset of a road edge is of a different type than their parent road,
    /// they will report that subset instead as a road unto itself. It may
    /// be more appropriate for us to check the intersection of type-sets (like
    /// vehicle & pedestrian) for the road rather than rely on direct type association
    /// for finding paths through lattices.
    public sealed class RoadLattice
    {
        // Half the size of the square searched for boundary nodes to merge with.
        private const int MergeSearchRectHalfSize = 32;

        // Map of approximate global coordinates to their respective nodes
        private readonly Dictionary<Vector2Int, RoadLatticeNode> Lattice =
            new Dictionary<Vector2Int, RoadLatticeNode>();

        // Spatial index of the boundary nodes, keyed by their location.
        private RectQuadTree<RoadLatticeNode> BorderQuadTree;

        /// <summary>
        ///   An enumerable collection of all nodes stored in the lattice.
        /// </summary>
        public IEnumerable<RoadLatticeNode> Nodes => Lattice.Values;

        public delegate bool RoadLatticeNodePredicate(
            RoadLatticeNode node
        );

        public sealed class PathOptions
        {
            public delegate IEnumerable<RoadLatticeNode> Neighbors
            (
                RoadLatticeNode node
            );

            public delegate float Heuristic
            (
                RoadLatticeNode source,
                RoadLatticeNode destination
            );

            public static readonly PathOptions Default = new PathOptions
            {
                HeuristicFunction = (
                    RoadLatticeNode source,
                    RoadLatticeNode destination
                ) =>
                {
                    // The default heuristic is the straight-line distance in the 2D plane.
                    return (source.Location - destination.Location).magnitude;
                },

                NeighborsFunction = (
                    RoadLatticeNode node
                ) =>
                {
                    return node.Neighbors;
                }
            };

            public Heuristic HeuristicFunction { get; set; }

            public Neighbors NeighborsFunction { get; set; }
        }

        public class NoPathException : System.Exception { }

        public class NoNodesFoundException : System.Exception { }

        // A 2D line segment stored as the start and end coordinates.
        public struct LineSegment2D
        {
            public readonly Vector2 Start;
            public readonly Vector2 End;

            public LineSegment2D(Vector2 start, Vector2 end)
            {
                Start = start;
                End = end;
            }
        }

        public RoadLattice() { }

        // Merges the two nodes, forwarding all their neighbors to
        // the merged result
        internal static RoadLatticeNode CombineNodes
        (
            GlobalCoordinate globalCoordinate,
            RoadLatticeNode nodeA,
            RoadLatticeNode nodeB
        )
        {
            // The result is always marked with the server source, whatever sources the two inputs
            // had.
            var newNode = new RoadLatticeNode(globalCoordinate, RoadLatticeNode.Source.Server);
            newNode.MergeFrom(nodeA);
            newNode.MergeFrom(nodeB);
            return newNode;
        }

        // Adds the provided segment to the lattice.
        internal void AddLatticeSegment(RoadLatticeSegment segment)
        {
            RoadLatticeNode masterParent = null;
            foreach (var vertex in segment.TaggedVertices)
            {
                // Always create new nodes for segments.
                var node = new RoadLatticeNode(vertex.Location, vertex.Source);
                // The flag is set before the merge, since AddOrMergeNode checks the node type when
                // it indexes boundary nodes.
                if (vertex.OnBoundary)
                {
                    node.MarkOnTileBoundary();
                }
                var lastParent = AddOrMergeNode(node);

                // Consecutive vertices that land on the same lattice cell are merged, so no
                // self-edge is created.
                if (ReferenceEquals(lastParent, masterParent))
                {
                    continue;
                }
                if (masterParent != null)
                {
                    // Implement inverse edges for 2-way roads
                    var parentEdge = new RoadLatticeEdge(lastParent, segment.Source, RoadLatticeEdge.Flags.None);
                    var nodeEdge = new RoadLatticeEdge(masterParent, segment.Source, RoadLatticeEdge.Flags.None);
                    masterParent.AddEdgeIfNewNeighbor(parentEdge);
                    lastParent.AddEdgeUnconditional(nodeEdge);
                }
                masterParent = lastParent;
            }
        }

        // Either adds the node to the lattice, or forwards all its new edges
        // to an existing node. Returns the node which can be considered the
        // new approximate master-parent from the provided node's perspective.
        // Will never return a node which is different from the one provided
        // in the case of foundNode == false.
        internal RoadLatticeNode AddOrMergeNode(RoadLatticeNode node)
        {
            RoadLatticeNode masterNode;
            // Nodes are keyed by integer location, so any two nodes rounding to the same cell
            // share one master node.
            if (Lattice.ContainsKey(node.IntLocation))
            {
                masterNode = Lattice[node.IntLocation];
                masterNode.MergeFrom(node);
            }
            else
            {
                masterNode = node;
                Lattice[node.IntLocation] = masterNode;

                if (BorderQuadTree != null && node.Type == RoadLatticeNode.RoadLatticeNodeType.Boundary)
                {
                    BorderQuadTree.Add(node.IntLocation.RectFromPoint(), node);
                }
            }
            return masterNode;
        }

        // Doesn't worry about combination or anything.
        private void AddNode(RoadLatticeNode node)
        {
            Lattice[node.IntLocation] = node;
        }

        internal RoadLatticeNode FindNodeAt(Vector2Int location)
        {
            // Returns null for an empty cell instead of throwing.
            if (!Lattice.ContainsKey(location))
            {
                return null;
            }
            return Lattice[location];
        }

        /// <summary>
        ///   Retrieves the specified node if one exists in the lattice.
        /// </summary>
        /// <param name="locationUID">
        ///   The ID of the node you wish to retrieve. Retrieved from Location.Uid
        ///   in <see cref="RoadLatticeNode"/>.
        /// </param>
        /// <returns>
        ///   The node with the provided Location UID, or null.
        /// </returns>
        public RoadLatticeNode FindNodeAt(ulong locationUID)
        {
            return FindNodeAt(RoadLatticeNode.LocationUIDToVector2Int(locationUID));
        }

        /// <summary>
        ///  Gets all edges stored in the lattice as 2D line segments. Can be used
        ///  to draw visualizations of the lattice.
        /// </summary>
        /// <returns>
        ///   A list of 2D line segments representing all edges in
        ///   the lattice.
        /// </returns>
        public List<LineSegment2D> GetEdgeSegments()
        {
            var edgeSegments = new List<LineSegment2D>();
            if (Lattice.Count == 0)
            {
                return edgeSegments;
            }
            // Each node is visited once, and an edge is emitted only toward neighbors not yet
            // visited, so a two-way link gives one segment.
            var excludedNodes = new HashSet<RoadLatticeNode>();
            var nodesToExamine = new Stack<RoadLatticeNode>();
            // The outer loop restarts the search from every unvisited node, so disconnected parts
            // are covered too.
            foreach (var startNode in Lattice.Values)
            {
                if (excludedNodes.Contains(startNode))
                {
                    continue;
                }
                nodesToExamine.Push(startNode);
                while (nodesToExamine.Count != 0)
                {
                    var node = nodesToExamine.Pop();
                    if (excludedNodes.Contains(node))
                    {
                        continue;
                    }
                    excludedNodes.Add(node);
                    foreach (var neighbor in node.Neighbors)
                    {
                        if (excludedNodes.Contains(neighbor))
                        {
                            continue;
                        }
                        edgeSegments.Add(new LineSegment2D(node.Location, neighbor.Location));
                        nodesToExamine.Push(neighbor);
                    }
                }
            }
            return edgeSegments;
        }

        // Retrieve all nodes of the provided type.
        internal List<Vector2> GetLocationsOfNodeType(RoadLatticeNode.RoadLatticeNodeType type)
        {
            var locations = new List<Vector2>();
            foreach (var node in Lattice.Values)
            {
                if (node.Type == type)
                {
                    locations.Add(node.Location);
                }
            }
            return locations;
        }

        /// <summary>
        ///  Deprecated. Please use Nodes instead.
        /// </summary>
        [System.Obsolete("Deprecated. Please use Nodes instead.")]
        public List<RoadLatticeNode> GetNodes()
        {
            return new List<RoadLatticeNode>(Lattice.Values);
        }

        /// <summary>
        ///  Deprecated. Iterate over RoadLattice.Nodes and retrieve their location
        ///  from RoadLatticeNode.Location instead.
        /// </summary>
        [System.Obsolete("Deprecated. Iterate over RoadLattice.Nodes and retrieve their location" +
            "from RoadLatticeNode.Location instead."
        )]
        public List<Vector2> GetLocationsOfNodes()
        {
            var locations = new List<Vector2>();
            foreach (var node in Lattice.Values)
            {
                locations.Add(node.Location);
            }
            return locations;
        }

        internal void Clear()
        {
            Lattice.Clear();
            BorderQuadTree = null;
        }

        /// <summary>
        /// Translates the lattice's origin by the provided offset.
        /// </summary>
        /// <param name="offset"> The offset by which to shift the lattice's origin.</param>
        internal void TranslateOrigin(Vector2 offset)
        {
            foreach (var node in Lattice.Values)
            {
                node.OffsetOrigin(offset);
            }
        }

        /// <summary>
        /// Merges the contents of the source lattice into this one.
        /// </summary>
        /// <param name="sourceLattice"> The lattice whose contents this one will merge from.</param>
        /// <param name="coord">
        ///   The tile coordinate which contains the source lattice. Used for merge registration.
        /// </param>
        /// <param name="roadLatticeManager">
        ///   The lattice manager which manages this lattice. Used
        ///   for registering merges.
        /// </param>
        internal void MergeFrom(RoadLattice sourceLattice, TileCoord coord, RoadLatticeManager roadLatticeManager)
        {
            MergeFrom(sourceLattice.Nodes, coord, roadLatticeManager);
        }

        internal void MergeFrom(IEnumerable<RoadLatticeNode> sourceNodes, TileCoord coord, RoadLatticeManager roadLatticeManager)
        {
            // The quad tree is built lazily on the first merge, from the boundary nodes already in
            // the lattice.
            if (BorderQuadTree == null)
            {
                InitializeBorderQuadTree();
            }

            var addedBoundaryNodes = new List<RoadLatticeNode>();

            foreach (var sourceNode in sourceNodes)
            {
                var sourceNodeLocation = sourceNode.IntLocation;
                RoadLatticeNode mergedNode = null;
                // An exact cell match wins over the nearest-boundary search.
                if (Lattice.ContainsKey(sourceNodeLocation))
                {
                    mergedNode = Lattice[sourceNodeLocation];
                }
                else if (sourceNode.Type == RoadLatticeNode.RoadLatticeNodeType.Boundary)
                {
                    var searchResults = new List<RoadLatticeNode>();
                    var searchRectOverlaps =
                        BorderQuadTree.GetOverlaps
                        (
                            GeometryUtils.MinMaxRect
                            (
                                sourceNodeLocation.x - MergeSearchRectHalfSize,
                                sourceNodeLocation.y - MergeSearchRectHalfSize,
                                sourceNodeLocation.x + MergeSearchRectHalfSize,
                                sourceNodeLocation.y + MergeSearchRectHalfSize
                            ),
                            searchResults,
                            int.MaxValue
                        );
                    if (searchRectOverlaps != 0)
                    {
                        // The candidate nearest by squared integer distance becomes the merge
                        // target.
                        searchResults.Sort((a, b) => (a.IntLocation - sourceNodeLocation).sqrMagnitude.CompareTo((b.IntLocation - sourceNodeLocation).sqrMagnitude));
                        mergedNode = searchResults[0];
                    }
                }

                if (mergedNode != null)
                {
                    mergedNode.MergeFrom(sourceNode);
                    // Each merge adds a reference. MaybeUnloadNodes lowers it again for nodes it
                    // keeps.
                    mergedNode.RefCount++;
                    if (roadLatticeManager != null)
                    {
                        roadLatticeManager.DidMergeLatticeNode(mergedNode, sourceNode, coord);
                    }
                    continue;
                }

                Lattice[sourceNodeLocation] = sourceNode;
                if (sourceNode.Type == RoadLatticeNode.RoadLatticeNodeType.Boundary)
                {
                    addedBoundaryNodes.Add(sourceNode);
                }
            }
            // New boundary nodes are indexed only after the loop, so nodes from the same source
            // never merge with each other.
            foreach (var boundaryNode in addedBoundaryNodes)
            {
                BorderQuadTree.Add(boundaryNode.IntLocation.RectFromPoint(), boundaryNode);
            }
        }

        // Unloads all nodes that were active for the provided tile, assuming
        // the nodes don't represent critical elements of a medium path (importance
        // heuristic)
        internal void MaybeUnloadNodes(IEnumerable<RoadLatticeNode> tileRoadLatticeNodes)
        {
            foreach (var node in tileRoadLatticeNodes)
            {
                // A node is either removed or has its count lowered, never both.
                if (node.IsAppropriateForRemovalFromLattice())
                {
                    RemoveNode(node);
                }
                else
                {
                    node.RefCount--;
                }
            }
        }

        internal void RemoveNode(RoadLatticeNode node)
        {
            // The node is unlinked from its neighbors before it is removed from the dictionary, so
            // no neighbor keeps an edge to a node that is gone.
            node.SeparateFromNeighbors();
            Lattice.Remove(node.IntLocation);
            if (BorderQuadTree != null && node.Type == RoadLatticeNode.RoadLatticeNodeType.Boundary)
            {
                BorderQuadTree.Remove(node.IntLocation.RectFromPoint());
            }
        }

        /// <summary>
        /// Duplicates the lattice. In the clone, vertices and edges are deep-copied.
        /// Individual edges, however, are not.
        /// </summary>
        /// <returns> A duplicate version of the lattice. </returns>
        internal RoadLattice Clone()
        {
            // Prepopulate the new lattice with duplicate copies of all the
            // nodes in the original
            var duplicateLattice = new RoadLattice();
            // All nodes are created first so that every edge target can be found by location in
            // the second pass.
            foreach (var vertex in Lattice.Values)
            {
                var duplicateVertex = vertex.CloneWithoutNeighbours();
                duplicateLattice.AddNode(duplicateVertex);
            }
            // Now clone the edges, pointing each edge to the new lattice's version
            // of its target vertex.
            foreach (var vertex in Lattice.Values)
            {
                var duplicateVertex = duplicateLattice.Lattice[vertex.IntLocation];
                foreach (var edge in vertex.Edges)
                {
                    var duplicateTarget = duplicateLattice.Lattice[edge.Target.IntLocation];
                    var duplicateEdge = edge.DuplicateWithNewTarget(duplicateTarget);
                    duplicateVertex.AddEdgeUnconditional(duplicateEdge);
                }
            }

            return duplicateLattice;
        }

        /// <summary>
        /// Finds a path from the node provided to the end node provided
        /// using lattice edges to progressively navigate. Will NOT throw an
        /// exception if no path is found. If you would like an exception thrown
        /// instead, call <see cref="FindPath"/>.
        /// </summary>
        /// <param name="start">
        /// The starting node for the path around which to start navigation.
        /// </param>
        /// <param name="end">
        /// The ending node for the path, the navigation target.
        /// </param>
        /// <param name="searchLimit">
        /// The maximum number of nodes we are willing to search before giving
        /// up on a path and returning null.
        /// </param>
        /// <param name="options">
        /// A set of callbacks which can be used to steer the path
        /// generation. You can define custom heuristics that guide our
        /// search, or custom functions to determine which neighbors
        /// of a node should be traversed.
        /// </param>
        /// <returns> A path of nodes from start to end, or null. </returns>
        public static List<RoadLatticeNode> UncheckedFindPath
        (
            RoadLatticeNode start,
            RoadLatticeNode end,
            int searchLimit,
            PathOptions options = null
        )
        {
            options = options ?? PathOptions.Default;

            // We don't want to use the AStar addition to lattice-based navigation.
            // If we did, there would be more search steps involved than necessary,
            // since we already know the node in our lattice which is closest to the
            // end point. Instead, we just wish to find paths from the start
            // node->end node traversing any and all edges until we reach our
            // desired output.
            var timer = System.Diagnostics.Stopwatch.StartNew();
            // This passes null as the final argument. Per the call-site comment, that means plain
            // Dijkstra-style search without extra A* scoring.
            var result = AStar<RoadLatticeNode>.FindPath
            (
                searchLimit,
                start,
                end,
                (RoadLatticeNode node) =>
                {
                    return options.NeighborsFunction(node);
                },
                (RoadLatticeNode source, RoadLatticeNode destination) =>
                {
                    return options.HeuristicFunction(source, destination);
                },
                null // no heuristic means no AStar scoring in addition to Dijkstra's
            );

            // A null result from a failed search is logged as a path of 0 nodes.
            var nodesInPath = result?.Count ?? 0;

            LogsService.GetInstance().LogFindPathInvocation(
                timer.ElapsedMilliseconds,
                nodesInPath
            );

            return result;
        }

        /// <summary>
        /// Safely finds a path from the node provided to the end node provided
        /// using lattice edges to progressively navigate. Will throw an exception
        /// if no path is found. If you would like a null returned instead, call
        /// <see cref="UncheckedFindPath"/>.
        /// </summary>
        /// <param name="start">
        /// The starting node for the path around which to start navigation.
        /// </param>
        /// <param name="end">
        /// The ending node for the path, the navigation target.
        /// </param>
        /// <param name="searchLimit">
        /// The maximum number of nodes we are willing to search before giving
        /// up on a path.
        /// </param>
        /// <param name="options">
        /// A set of callbacks which can be used to steer the path
        /// generation. You can define custom heuristics that guide our
        /// search, or custom functions to determine which neighbors
        /// of a node should be traversed.
        /// </param>
        /// <returns> A path of nodes from start to end. </returns>
        /// <exception cref="RoadLattice.NoPathException">
        /// Thrown when the method is not able to generate a path from start
        /// to end, either as a result of only being able to find incompletely finished
        /// paths within the limit of nodes to search provided, or due to no path
        /// being possible between the two nodes.
        /// </exception>
        public static List<RoadLatticeNode> FindPath
        (
            RoadLatticeNode start,
            RoadLatticeNode end,
            int searchLimit,
            PathOptions options = null
        )
        {
            options = options ?? PathOptions.Default;

            var result = UncheckedFindPath(start, end, searchLimit, options);
            if (result == null)
            {
                throw new NoPathException();
            }
            return result;
        }

        /// <summary>
        /// Safely attempts to find a node closest to the provided position.
        /// Only checks against Nodes in the RoadLattice. Throws a NoNodesFoundException
        /// when no appropriate node is found. If you would rather retrieve a null
        /// node when no appropriate node is found, call <see cref="UncheckedSnapToNode"/>.
        /// </summary>
        /// <param name="position"> The position for which to find the closest node. </param>
        /// <param name="predicate">
        ///   Determines whether a node is worth considering as a viable result. Useful
        ///   for finding paths of a certain class (bicycle route, pedestrian path, etc).
        /// </param>
        /// <returns> A node closest to the provided position. </returns>
        /// <exception cref="RoadLattice.NoNodesFoundException">
        ///   Thrown when no node which satisfies the provided parameters can
        ///   be found in the RoadLattice.
        /// </exception>
        public RoadLatticeNode SnapToNode(Vector3 position, RoadLatticeNodePredicate predicate = null)
        {
            var result = UncheckedSnapToNode(position, predicate);
            if (result == null)
            {
                throw new NoNodesFoundException();
            }
            return result;
        }

        /// <summary>
        /// Attempts to find a node closest to the provided position. Only
        /// checks against Nodes in the RoadLattice. Returns null if no
        /// appropriate node is found.
        /// </summary>
        /// <param name="position"> The position for which to find the closest node. </param>
        /// <returns> A node closest to the provided position, or null. </returns>
        public RoadLatticeNode UncheckedSnapToNode(Vector3 position, RoadLatticeNodePredicate predicate = null)
        {
            var stopWatch = System.Diagnostics.Stopwatch.StartNew();

            // The Y value is ignored; matching uses X and Z against the 2D node locations.
            var point = new Vector2(position.x, position.z);
            RoadLatticeNode closestNode = null;
            float smallestDistance = float.MaxValue;

            // This is a linear scan of all nodes. It returns null when the lattice is empty or no
            // node passes the predicate.
            foreach (var node in Nodes)
            {
                if (predicate != null && !predicate(node))
                {
                    continue;
                }

                var dist = (node.Location - point).sqrMagnitude;
                // The comparison is strict, so on a tie the first node in dictionary order is
                // kept.
                if (dist < smallestDistance)
                {
                    closestNode = node;
                    smallestDistance = dist;
                }
            }

            LogsService.GetInstance().LogSnapToNodeInvocation(stopWatch.ElapsedMilliseconds);

            return closestNode;
        }

        private void InitializeBorderQuadTree()
        {
            BorderQuadTree = new RectQuadTree<RoadLatticeNode>();

            foreach (var kvp in Lattice)
            {
                if (kvp.Value.Type == RoadLatticeNode.RoadLatticeNodeType.Boundary)
                {
                    BorderQuadTree.Add(kvp.Key.RectFromPoint(), kvp.Value);
                }
            }
        }
    }
}
