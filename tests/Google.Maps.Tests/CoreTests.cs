/*
 * Checks the SDK's core arithmetic and data structures directly, without MapsService or a frame
 * loop: tile coordinates, the projection with its floating origin, tile placement, triangulation,
 * road lattice building, segment geometry, cancelling coroutine results, an order-preserving map,
 * a rect quadtree and A* search. Each fact builds its own inputs, and no state is shared between
 * them. The only helpers are Work and Frame, which let the cancellation test step coroutines by
 * hand in place of the engine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Google.Maps.Collections.Generic;
using Google.Maps.Coord;
using Google.Maps.Feature;
using Google.Maps.Feature.Shape;
using Google.Maps.TileLoading;
using Google.Maps.Util;
using Google.Maps.Util.Geometry;
using Google.Maps.Util.Searching;
using UnityEngine;
using Xunit;
using Vertex2DList = Google.Maps.VectorTile.V1.Vertex2DList;

namespace Google.Maps.Tests
{
    public class CoreTests
    {
        [Fact]
        public void TileArithmetic()
        {
            // A parent halves both indices by integer division, so (5, 6) at zoom 3 has parent (2,
            // 3) at zoom 2, and three steps up it has ancestor (0, 0) at zoom 0. A tile counts as
            // its own ancestor, but a child is not an ancestor of its parent.
            var tile = new TileCoord(5, 6, 3);
            Assert.Equal(new TileCoord(2, 3, 2), tile.Parent());
            Assert.Equal(new TileCoord(0, 0, 0), tile.AncestorAtZoom(0));
            Assert.True(tile.IsAncestorOf(tile));
            Assert.True(new TileCoord(2, 3, 2).IsAncestorOf(tile));
            Assert.False(new TileCoord(3, 3, 2).IsAncestorOf(tile));
            Assert.False(tile.IsAncestorOf(new TileCoord(2, 3, 2)));
            // Columns wrap around the antimeridian and rows stop at the poles.
            Assert.Equal(new TileCoord(3, 3, 2), new TileCoord(-1, 5, 2));

            // Zoom 2 has 4 columns and 4 rows, which is why column -1 above wraps to 3 and row 5
            // stops at 3. The corner (0, 0) has no row to its north, which leaves 5 neighbours
            // plus itself; two of them, (3, 0) and (3, 1), lie across the antimeridian.
            TileCoord[] corner = new TileCoord(0, 0, 2).Neighbors(includeSelf: true);
            Assert.Equal(6, corner.Length);
            Assert.Contains(new TileCoord(3, 0, 2), corner);
            Assert.Contains(new TileCoord(3, 1, 2), corner);
            // An inner tile has all 8 neighbours, and includeSelf false leaves the tile itself
            // out.
            Assert.Equal(8, new TileCoord(1, 1, 2).Neighbors(includeSelf: false).Length);
            Assert.DoesNotContain(new TileCoord(1, 1, 2), new TileCoord(1, 1, 2).Neighbors(false));
        }

        [Fact]
        public void LatLngRoundTripsThroughWorldSpaceWithAFloatingOrigin()
        {
            var projection = new Projection(17);
            // Converting before InitFloatingOrigin throws, so the origin must be set before any
            // conversion.
            Assert.Throws<Google.Maps.Exception.FloatingOriginNotSetException>(
                () => projection.FromLatLngToVector3(new LatLng(60, 10)));
            projection.InitFloatingOrigin(new LatLng(60, 10));

            // The origin's own LatLng lands on the world origin, to 3 decimals.
            Assert.Equal(0, projection.FromLatLngToVector3(new LatLng(60, 10)).magnitude, 3);
            // A thousandth of a degree is about 111 m north and, at 60 degrees, 56 m east.
            Vector3 northEast = projection.FromLatLngToVector3(new LatLng(60.001, 10.001));
            // z grows north and x grows east. 55.7 is 111.3 times cos 60 degrees, which is 0.5.
            Assert.Equal(111.3f, northEast.z, 1);
            Assert.Equal(55.7f, northEast.x, 1);
            Vector3 world = new Vector3(500, 0, -300);
            // Converting a world point to LatLng and back returns it to within a hundredth.
            Assert.Equal(0, (projection.FromLatLngToVector3(projection.FromVector3ToLatLng(world)) - world).magnitude, 2);

            // Moving the origin returns where the old origin now lies, and points move with it.
            Vector3 offset = projection.MoveFloatingOrigin(new LatLng(60.001, 10.001));
            // The returned offset is where the old origin lies in the new frame. The new origin
            // was at northEast, about (55.7, 0, 111.3), so the offset is about its negation, and
            // the old origin's LatLng now converts to that offset.
            Assert.Equal(0, (offset + northEast).magnitude, 2);
            Assert.Equal(0, (projection.FromLatLngToVector3(new LatLng(60, 10)) - offset).magnitude, 2);
        }

        [Fact]
        public void TilesArePlacedFromTheirSouthWestCorner()
        {
            var projection = new Projection(17);
            projection.InitFloatingOrigin(new LatLng(51.5, -0.12));
            // The zoom 17 tile that holds the origin (rows count from the north).
            double lat = 51.5 * Math.PI / 180;
            // These are Web Mercator tile indices at zoom 17, with 1 << 17 = 131072 columns. For
            // longitude -0.12, (179.88 / 360) × 131072 ≈ 65492.3, so X is 65492.
            var tile = new TileCoord(
                (int)Math.Floor((-0.12 + 180) / 360 * (1 << 17)),
                (int)Math.Floor((1 - Math.Log(Math.Tan(lat) + (1 / Math.Cos(lat))) / Math.PI) / 2 * (1 << 17)),
                17);
            Bounds bounds = CoordsUtil.FromTileCoordToBounds(
                tile, 17, projection.MercatorScale, projection.FloatingOrigin);
            Vector3 southWest = CoordsUtil.FromTileCoordToVector3(
                tile, 17, projection.MercatorScale, projection.FloatingOrigin);

            // The tile that holds the origin has the world origin inside its bounds.
            Assert.True(bounds.min.x <= 0 && 0 <= bounds.max.x && bounds.min.z <= 0 && 0 <= bounds.max.z);
            // FromTileCoordToVector3 gives the minimum corner of the bounds, which is the
            // south-west one because z grows north.
            Assert.Equal(0, (southWest - bounds.min).magnitude, 2);
            // Tile-local space spans TileLocalCoord.Extent units, scaled to the tile's world size.
            float size = CoordsUtil.GetTileScale(projection, 17) * TileLocalCoord.Extent;
            Assert.Equal(size, bounds.size.x, 2);
            Vector3 east = CoordsUtil.FromTileCoordToVector3(
                new TileCoord(tile.X + 1, tile.Y, 17), 17, projection.MercatorScale, projection.FloatingOrigin);
            Vector3 south = CoordsUtil.FromTileCoordToVector3(
                new TileCoord(tile.X, tile.Y + 1, 17), 17, projection.MercatorScale, projection.FloatingOrigin);
            // One column east adds the tile size to x. One row further down the index is one tile
            // south, so it takes the size from z.
            Assert.Equal(southWest.x + size, east.x, 2);
            Assert.Equal(southWest.z - size, south.z, 2);
        }

        [Fact]
        public void EarClipperCoversAConcavePolygonWithUpFacingTriangles()
        {
            // A U shape of area 9 - 2, given both ways round.
            var outline = new List<Vector3>
            {
                new Vector3(0, 0, 0), new Vector3(3, 0, 0), new Vector3(3, 0, 3), new Vector3(2, 0, 3),
                new Vector3(2, 0, 1), new Vector3(1, 0, 1), new Vector3(1, 0, 3), new Vector3(0, 0, 3),
            };
            foreach (var polygon in new[] { outline, Enumerable.Reverse(outline).ToList() })
            {
                // The second argument is added to each returned index, so 10 is taken off before
                // indexing the polygon. 8 vertices give 8 - 2 = 6 triangles, which is 18 indices.
                List<int> triangles = EarClipper.GetTriangles(polygon, 10);
                Assert.Equal(3 * (polygon.Count - 2), triangles.Count);
                float area = 0;
                for (int i = 0; i < triangles.Count; i += 3)
                {
                    // AreaDeterminant gives twice the signed area. It must be positive for every
                    // triangle in both windings, so each triangle is wound the same way whichever
                    // way the outline runs.
                    float twiceArea = TriangleUtils.AreaDeterminant(
                        polygon[triangles[i] - 10], polygon[triangles[i + 1] - 10], polygon[triangles[i + 2] - 10]);
                    Assert.True(twiceArea > 0);
                    area += twiceArea / 2;
                }
                // The half-areas add up to the 3 × 3 square less the 1 × 2 notch between x 1..2
                // and z 1..3, which is 7.
                Assert.Equal(7, area, 4);
            }
        }

        [Fact]
        public void RoadLatticeJoinsCrossingRoadsAtTheirIntersection()
        {
            var coord = new TileCoord(65000, 43000, 17);
            var tile = new MapTile(coord, 1f, Vector2D.Zero, new List<string>());
            // A west-east and a north-south road across the tile, crossing at its centre.
            foreach (var offsets in new[] { new[] { 0, 2048, 4096, 0 }, new[] { 2048, 0, 0, 4096 } })
            {
                // The offsets are a start point followed by a step. {0, 2048} and {4096, 0} run
                // from (0, 2048) to (4096, 2048), and the other road runs from (2048, 0) to (2048,
                // 4096). The two cross at (2048, 2048), where neither line has a vertex.
                var vertices = new Vertex2DList { XOffsets = { offsets[0], offsets[2] }, YOffsets = { offsets[1], offsets[3] } };
                var line = new Line(FeatureTileDecoder.DecodeVector2OffsetsToGlobalCoordinates(coord, vertices), 0);
                // Each road gets its own name, road0 or road2048, from its first x offset.
                tile.Segments.Add(new Segment(new LineGroup(new[] { line }), coord,
                    new SegmentMetadata("road" + offsets[0], "", SegmentMetadata.UsageType.Road, false)));
            }

            // extraIntersections is set, and the assertions expect the crossing to become a node.
            // The lattice then has the 4 road ends plus the centre, 5 nodes in all, and the centre
            // is joined to all 4 ends.
            tile.GenerateRoadLattice(extraIntersections: true);

            Vector2Int centre = GlobalCoordinate.FromPointInTile(coord, new Vector2Int(2048, 2048), 1f).MercatorCoordinates;
            Assert.Equal(5, tile.RoadLattice.Nodes.Count());
            Assert.Equal(4, tile.RoadLattice.FindNodeAt(centre).NeighborCount);
        }

        [Fact]
        public void SegmentIntersectionAndLineSlicing()
        {
            // (0,0)-(4,0) and (1,-1)-(1,3) meet at (1, 0), a quarter of the way along the first
            // segment, hence aInterp 0.25.
            Assert.True(GeometryUtils.FindLineSegmentIntersection(
                new Vector2(0, 0), new Vector2(4, 0), new Vector2(1, -1), new Vector2(1, 3), out Vector2 at, out float aInterp));
            Assert.Equal(new Vector2(1, 0), at);
            Assert.Equal(0.25f, aInterp, 5);
            // Touching at an end counts; parallel or apart does not.
            Assert.True(GeometryUtils.FindLineSegmentIntersection(
                new Vector2(0, 0), new Vector2(4, 0), new Vector2(4, 0), new Vector2(4, 3), out _, out _));
            Assert.False(GeometryUtils.FindLineSegmentIntersection(
                new Vector2(0, 0), new Vector2(4, 0), new Vector2(0, 1), new Vector2(4, 1), out _, out _));
            Assert.False(GeometryUtils.FindLineSegmentIntersection(
                new Vector2(0, 0), new Vector2(4, 0), new Vector2(5, -1), new Vector2(5, 1), out _, out _));

            // An arm's inner piece and its strip, sliced as IntersectionMeshFactory does, meet and
            // make up the line.
            var line = new List<Vector3> { new Vector3(0, 0, 0), new Vector3(10, 0, 0), new Vector3(10, 0, 10) };
            // The assertions show SliceLine taking a length and then a start distance. 5 from 0
            // gives 0..5. 10 from 5 gives 5..15, which keeps the corner at (10, 0, 0) and stops 5
            // up the second leg. Both pieces share (5, 0, 0).
            List<Vector3> inner = GeometryUtils.SliceLine(line, 5, 0);
            List<Vector3> strip = GeometryUtils.SliceLine(line, 10, 5);
            Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(5, 0, 0) }, inner);
            Assert.Equal(new[] { new Vector3(5, 0, 0), new Vector3(10, 0, 0), new Vector3(10, 0, 5) }, strip);
            // The line is 20 long, so a distance of 99 stops at its last point.
            Assert.Equal(new Vector3(10, 0, 10), line.GetPointAlongLine(99));
            // (13, 0, 4) is nearest the second leg at (10, 0, 4), which lies 10 + 4 = 14 along the
            // line.
            Assert.Equal(new Vector3(10, 0, 4), line.GetClosestPointOnLine(new Vector3(13, 0, 4), out float along));
            Assert.Equal(14, along, 4);
        }

        /// <summary>
        /// Stands for a task that uses the result: it waits one frame at a time and ends once
        /// AbortIfCancelled returns true.
        /// </summary>
        private static IEnumerator Work(CoroutineResult<LoadTileResult.Tile> result)
        {
            while (!result.AbortIfCancelled())
            {
                yield return null;
            }
        }

        // Runs one frame of a coroutine, entering the coroutines it yields as the engine does;
        // false once it has ended.
        private static bool Frame(Stack<IEnumerator> coroutine)
        {
            while (coroutine.Count > 0)
            {
                // A finished coroutine is dropped, and its caller resumes in the same frame.
                if (!coroutine.Peek().MoveNext())
                {
                    coroutine.Pop();
                }
                else if (coroutine.Peek().Current is IEnumerator nested)
                {
                    // A yielded enumerator runs at once as a nested coroutine.
                    coroutine.Push(nested);
                }
                else
                {
                    // Any other yield, such as null, ends the frame.
                    return true;
                }
            }
            return false;
        }

        [Fact]
        public void CancellingAResultCancelsItsChildrenAndWaitsForThemToStop()
        {
            // A parent with two children, one of which has already returned a value.
            var parent = new LoadTileResult();
            var child = new LoadTileResult(parent);
            var finishedChild = new LoadTileResult(parent);
            finishedChild.Return(new byte[1], null);
            IEnumerator parentWork = Work(parent), childWork = Work(child);
            // Both workers take their first step and wait in their loops.
            Assert.True(parentWork.MoveNext() && childWork.MoveNext());

            var cancel = new Stack<IEnumerator>();
            // The cancel is stepped one frame at a time. After the first frame the parent's worker
            // sees the cancellation and ends, and the parent is Done. After the second frame the
            // child's worker has ended too. The third frame finishes the cancel, so it ran until
            // both workers had stopped. Afterwards the cancelled child reports an error and the
            // child that had returned does not.
            cancel.Push(parent.Cancel());
            Assert.True(Frame(cancel));
            Assert.False(parentWork.MoveNext());
            Assert.True(parent.Done);
            Assert.True(Frame(cancel));
            Assert.False(childWork.MoveNext());
            Assert.False(Frame(cancel));
            Assert.True(child.IsError());
            Assert.False(finishedChild.IsError());
        }

        [Fact]
        public void OrderPreservingMapKeepsRenderOrderAndRemapsWhenAGapFillsUp()
        {
            // The codomain 0..7 holds 8 values. The 8 z-orders below take all of them, so a ninth
            // value throws CodomainExhaustedException.
            var map = new OrderPreservingMap(0, 7);
            int remaps = 0;
            map.RemapEvent += (sender, args) => remaps++;
            // The values arrive out of order, with 0 and 5 coming last below 10, so later values
            // have to fit between outputs already handed out.
            var zOrders = new[] { 50, 10, 30, 20, 40, 60, 0, 5 };
            foreach (int zOrder in zOrders)
            {
                map.TryExtendDomain(zOrder);
                // After each insert, every z-order added so far must keep its order. For example,
                // once 50 and 10 are in, Apply(10) < Apply(50).
                var sorted = zOrders.Take(Array.IndexOf(zOrders, zOrder) + 1).OrderBy(z => z).ToList();
                for (int i = 1; i < sorted.Count; i++)
                {
                    Assert.True(map.Apply(sorted[i - 1]) < map.Apply(sorted[i]));
                }
            }
            // At least one insert had to move existing outputs, which raised RemapEvent.
            Assert.True(remaps > 0);
            Assert.Throws<OrderPreservingMap.CodomainExhaustedException>(() => map.TryExtendDomain(99));
        }

        [Fact]
        public void RectQuadTreeFindsTheRectsOverlappingAQueryWithBoundsIncluded()
        {
            // The tree covers 0..99 on both axes.
            var tree = new RectQuadTree<int>(GeometryUtils.MinMaxRect(0, 0, 99, 99), 2, 8);
            for (int i = 0; i < 10; i++)
            {
                // Ten points on the diagonal, from (0, 0) to (90, 90), each turned into a rect and
                // stored with its index.
                tree.Add(new Vector2Int(i * 10, i * 10).RectFromPoint(), i);
            }
            var found = new HashSet<int>();
            tree.GetOverlaps(GeometryUtils.MinMaxRect(20, 20, 50, 50), found);
            // The query's edges at 20 and 50 count, so the points at 20, 30, 40 and 50, with
            // values 2 to 5, are found.
            Assert.Equal(new[] { 2, 3, 4, 5 }, found.OrderBy(i => i));

            // Removing by rect finds the entry for (30, 30), value 3. It drops out of the next
            // query and leaves 9 entries.
            Assert.True(tree.Remove(new Vector2Int(30, 30).RectFromPoint()));
            found.Clear();
            tree.GetOverlaps(GeometryUtils.MinMaxRect(20, 20, 50, 50), found);
            Assert.Equal(new[] { 2, 4, 5 }, found.OrderBy(i => i));
            Assert.Equal(9, tree.Count);
            // (200, 0) lies outside the 0..99 area, so Add throws.
            Assert.Throws<ArgumentException>(() => tree.Add(new Vector2Int(200, 0).RectFromPoint(), 0));

            // The default tree spans the whole int range.
            var everywhere = new RectQuadTree<int>();
            everywhere.Add(new Vector2Int(int.MinValue, -5).RectFromPoint(), 1);
            everywhere.Add(new Vector2Int(int.MaxValue, 5).RectFromPoint(), 2);
            // The point at int.MinValue, y -5 is inside the first query. The second query reaches
            // neither point: one is at the far west, the other at y 5.
            Assert.True(everywhere.Overlaps(GeometryUtils.MinMaxRect(int.MinValue, -10, 0, 0)));
            Assert.False(everywhere.Overlaps(GeometryUtils.MinMaxRect(0, -10, 10, 0)));
        }

        [Fact]
        public void AStarFindsTheShortestPathAroundAWall()
        {
            // A 5 x 5 grid with a wall at x = 2 that is open only at the top row.
            Func<int, AStar<Vector2Int>.GetNeighbors> grid = gapRow => node =>
                new[] { (0, 1), (0, -1), (-1, 0), (1, 0) }
                    .Select(step => new Vector2Int(node.x + step.Item1, node.y + step.Item2))
                    .Where(n => n.x >= 0 && n.x < 5 && n.y >= 0 && n.y < 5 && (n.x != 2 || n.y == gapRow));
            // Euclidean distance between cells; neighbouring cells are 1 apart.
            AStar<Vector2Int>.Metric distance = (a, b) => (float)Math.Sqrt(((a.x - b.x) * (a.x - b.x)) + ((a.y - b.y) * (a.y - b.y)));
            var start = new Vector2Int(0, 0);
            var goal = new Vector2Int(4, 0);

            // The grid allows 4-way steps inside 5 × 5 and lets x = 2 be entered only on gapRow.
            // Through the gap at (2, 4), the route is 2 + 4 steps up to the gap and 2 + 4 steps
            // down to (4, 0): 12 steps, 13 cells.
            List<Vector2Int> path = AStar<Vector2Int>.FindPath(100, start, goal, grid(4), distance);
            Assert.Equal(13, path.Count);
            Assert.Equal(start, path[0]);
            Assert.Equal(goal, path[12]);
            Assert.Contains(new Vector2Int(2, 4), path);
            // A first argument of 5 is too small for this search, and gapRow -1 closes the wall
            // completely; both give null.
            Assert.Null(AStar<Vector2Int>.FindPath(5, start, goal, grid(4), distance));
            Assert.Null(AStar<Vector2Int>.FindPath(100, start, goal, grid(-1), distance));

            // Going through 1 makes 2 cheaper while it waits to be searched, and 2 then leads on to
            // the cheapest route.
            var weights = new Dictionary<(int, int), float> {
                { (0, 1), 2 }, { (0, 2), 5 }, { (0, 3), 5 }, { (1, 2), 1 }, { (1, 3), 3 }, { (2, 3), 1 } };
            // A pair not in the table gives weight 0, and linked keeps only weights above 0, so
            // absent pairs are not edges.
            AStar<int>.Metric weight = (a, b) => weights.GetValueOrDefault((Math.Min(a, b), Math.Max(a, b)));
            AStar<int>.GetNeighbors linked = node => Enumerable.Range(0, 4).Where(other => weight(node, other) > 0);
            // The estimate is zero. 0→3 direct costs 5 and 0→1→3 also costs 5, but 0→1→2→3 costs 2
            // + 1 + 1 = 4. From 0 the frontier holds 1 at 2, 2 at 5 and 3 at 5. Expanding 1 lowers
            // 2 to 3, and expanding 2 lowers 3 to 4, giving the path 0, 1, 2, 3.
            Assert.Equal(new[] { 0, 1, 2, 3 }, AStar<int>.FindPath(10, 0, 3, linked, weight, (a, b) => 0));
        }
    }
}
