/*
 * Tests three parts of map loading on small hand-made inputs: cleanup of a disk cache by age and
 * total size, decoding of a terrain tile's elevation grid, and the choice of mixed-zoom tiles
 * around a loading point along with which loaded tiles get shown. The first two tests drive the
 * real classes directly on a temp folder and on a protobuf-encoded tile. The third passes a
 * recording TileLoader to a MapLoadRegion and checks what the region asked it to load and
 * activate. Dispose resets the shared host after every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Maps.Coord;
using Google.Maps.Feature;
using Google.Maps.Loading;
using Google.Maps.Logging;
using Google.Maps.Terrain;
using Google.Maps.TileLoading;
using Google.Protobuf;
using UnityEngine;
using Xunit;
using Vt = Google.Maps.VectorTile.V1;

namespace Google.Maps.Tests
{
    [Collection("StandInHost")]
    public class TileLoadingTests : IDisposable
    {
        private static readonly TileCoord Tile = new TileCoord(65492, 43588, 17);

        public void Dispose()
        {
            StandInHost.Reset();
        }

        [Fact]
        public void DiskCacheCleanupDropsExpiredFilesAndTheOldestPastItsSize()
        {
            // Newest first: the second 600 bytes pass the limit of 1000, the 100 after them fit.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            foreach (var (name, size, age) in new[] {
                ("new", 600, TimeSpan.FromMinutes(1)), ("middle", 600, TimeSpan.FromMinutes(2)),
                ("old", 100, TimeSpan.FromMinutes(3)), ("expired", 10, TimeSpan.FromDays(29)) })
            {
                File.WriteAllBytes(Path.Combine(dir, name), new byte[size]);
                // Ages are given as last-write times, and the expected survivors depend on them.
                // The expired file is only 10 bytes, and 600 + 100 + 10 = 710 is under 1000, so it
                // must be dropped for its age alone.
                File.SetLastWriteTimeUtc(Path.Combine(dir, name), DateTime.UtcNow - age);
            }
            new DiskCache<MapTile>(dir, 1000, new FeatureTileUrlBuilder()).Cleanup();
            // Sorting by name makes the check independent of the order GetFiles returns.
            Assert.Equal(new[] { "new", "old" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(name => name));
        }

        [Fact]
        public void TerrainTileDecodesToTheEncodedHeights()
        {
            Projection projection = NewProjection();
            // Heights 10, 12 / 11, 15 from north to south, in half metres, each a difference from
            // the one before.
            var grid = new Vt.TerrainTile.Types.FirstDerivativeElevationGrid { AltitudeMultiplier = 0.5f };
            // The differences run on across rows: 20, 24, then 24 - 2 = 22 and 22 + 8 = 30. Times
            // 0.5 these give 10, 12, 11, 15.
            grid.Rows.Add(new Vt.TerrainTile.Types.FirstDerivativeElevationGrid.Types.Row { AltitudeDiffs = { 20, 4 } });
            grid.Rows.Add(new Vt.TerrainTile.Types.FirstDerivativeElevationGrid.Types.Row { AltitudeDiffs = { -2, 8 } });
            var tileParams = new TileParameters(Tile, default(TileRequestOptions));
            var transaction = new CacheBlock<TerrainTile>(new CacheBlockParameters(tileParams, 1, 1)).NewTransaction(0, 0);

            new TerrainTileDecoder(projection).DecodeIntoTransaction(
                tileParams, transaction, new Vt.TerrainTile { FirstDerivative = grid }.ToByteArray());

            // The grid starts at the south-west corner, like the tile's features.
            TerrainTile terrain = transaction.Content;
            Assert.Equal(new float[,] { { 11, 15 }, { 10, 12 } }, terrain.ElevationGrid);
            // The decoded tile is as wide as the tile's world bounds, and its location is the
            // minimum x and z corner; 3 and 2 are the decimal places of tolerance.
            Bounds bounds = CoordsUtil.FromTileCoordToBounds(Tile, Tile.Zoom, projection.MercatorScale, projection.FloatingOrigin);
            Assert.Equal(bounds.size.x, terrain.TerrainTileSize, 3);
            Assert.Equal(bounds.min.x, terrain.GlobalLocation.x, 2);
            Assert.Equal(bounds.min.z, terrain.GlobalLocation.y, 2);
        }

        [Fact]
        public void MixedZoomLoadsFineTilesNearThePointAndCoarserOnesFurtherOut()
        {
            LogsService.SetInstanceForTesting(new FakeLogsService());
            Projection projection = NewProjection();
            var loader = new TileLoader();
            var mixedZoom = new MixedZoomOptions(17, 300, 300);
            var region = new MapLoadRegion(projection, loader, null).AddCircle(Vector3.zero, 1500).SetLoadingPoint(Vector3.zero);
            region.Load(new GameObjectOptions(), mixedZoom);

            // Gap from the loading point at the origin to the nearest point of the tile's bounds
            // in the x-z plane; each axis gives zero when the tile straddles it. For example, x
            // from 100 to 250 and z from -50 to 50 gives (100, 0), so 100.
            Func<TileCoord, float> distance = coord =>
            {
                Bounds bounds = CoordsUtil.FromTileCoordToBounds(
                    coord, coord.Zoom, projection.MercatorScale, projection.FloatingOrigin);
                return new Vector2(Math.Max(0, Math.Max(bounds.min.x, -bounds.max.x)),
                    Math.Max(0, Math.Max(bounds.min.z, -bounds.max.z))).magnitude;
            };
            // Fine tiles at the point, and tiles n levels coarser only beyond n times 300 m.
            Assert.Equal(17, loader.Loaded.Single(coord => distance(coord) == 0).Zoom);
            Assert.All(loader.Loaded, coord => Assert.True(coord.Zoom == 17 || distance(coord) > 300 * (17 - coord.Zoom)));
            // At least four zoom levels appear, so the coarsening takes place within the 1500 m
            // circle.
            Assert.True(loader.Loaded.Select(coord => coord.Zoom).Distinct().Count() > 3);
            // No loaded tile contains another, so the loaded set never covers the same ground
            // twice.
            Assert.DoesNotContain(loader.Loaded, a => loader.Loaded.Any(b => !a.Equals(b) && a.IsAncestorOf(b)));

            // Until the fine tiles have loaded, a loaded coarse tile over the point stands in for
            // them; a loaded tile outside the region is not shown.
            TileCoord coarse = Tile.AncestorAtZoom(12);
            // 2^(17-12) = 32, so adding 31 to the scaled coordinates picks the last of the coarse
            // tile's 32 by 32 zoom-17 descendants.
            loader.Ready = new List<TileCoord> { coarse, new TileCoord(coarse.X * 32 + 31, coarse.Y * 32 + 31, 17) };
            region.ActivateTileCovering(mixedZoom);
            Assert.Equal(new[] { coarse }, loader.Activated);
            // Once every loaded tile is ready, the activated set equals the loaded set and the
            // coarse tile drops out. Ordering by string makes the comparison ignore order.
            loader.Ready.AddRange(loader.Loaded);
            region.ActivateTileCovering(mixedZoom);
            Assert.Equal(loader.Loaded.OrderBy(c => c.ToString()), loader.Activated.OrderBy(c => c.ToString()));
        }

        private static Projection NewProjection()
        {
            var projection = new Projection(17);
            projection.InitFloatingOrigin(new LatLng(51.5, -0.12));
            return projection;
        }

        /// <summary>
        /// Records the region's calls instead of loading anything. Each call replaces its list, so
        /// Loaded and Activated hold only the latest request, and Ready is what the region sees as
        /// loaded.
        /// </summary>
        private sealed class TileLoader : ITileLoader
        {
            public List<TileCoord> Loaded;
            public List<TileCoord> Ready = new List<TileCoord>();
            public List<TileCoord> Activated;

            public void LoadTiles(IEnumerable<TileCoord> coords, GameObjectOptions options, bool processDependencies) =>
                Loaded = coords.ToList();
            /// <summary>
            /// Unloading is ignored, so nothing leaves Ready between the two activation passes.
            /// </summary>
            public void UnloadTilesOutside(IEnumerable<TileCoord> coords, int zoom, bool processDependencies) { }
            public void ActivateTileCovering(IEnumerable<TileCoord> coords) => Activated = coords.ToList();
            public IEnumerable<TileCoord> GetLoadedAndPartiallyLoadedTiles() => Ready;
        }
    }
}
