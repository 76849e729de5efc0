using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Maps.Coord;
using Google.Maps.Event;
using Google.Maps.Feature;
using Google.Maps.Loading;
using Google.Maps.Logging;
using Google.Maps.Terrain;
using Google.Maps.TileLoading;
using Google.Maps.Unity;
using Google.Maps.Unity.Attribution;
using Google.Maps.Util;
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
        public void FeatureTileLoadsThroughThePipelineAndAgainFromTheDiskCache()
        {
            string cacheDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var server = new MemoryServer { Answer = url => Ok() };
            var first = new Pipeline(server, cacheDir);
            var progress = new List<float>();
            bool started = false;
            first.Events.LoadStart.AddListener(args => started = true);
            first.Events.Progress.AddListener(args => progress.Add(args.Progress));
            first.Load(Tile);

            MapTile mapTile = first.GameObjects.Created.Single();
            Assert.Equal("building", mapTile.ExtrudedStructures.Single().Metadata.PlaceId);
            Assert.Equal("road", mapTile.Segments.Single().Metadata.PlaceId);
            Assert.Equal(new[] { "Test data" }, mapTile.Providers);
            Assert.True(started);
            Assert.Equal(new[] { 1f }, progress);
            Assert.Equal(0, first.LastLoaded.Errors);
            Assert.StartsWith("http://tiles.test/v1/featuretiles/@65492,43588,17z?key=key", server.Urls.Single());

            // A new cache over the same directory reads the tile from disk, without a request.
            DiskCache<MapTile>.WorkQueue.WaitUntilDone();
            var second = new Pipeline(server, cacheDir);
            second.Load(Tile);
            Assert.Single(server.Urls);
            Assert.Equal(1, second.Logger.NumCacheHits);
            Assert.Equal("building", second.GameObjects.Created.Single().ExtrudedStructures.Single().Metadata.PlaceId);
        }

        [Fact]
        public void ServerErrorReachesLoadErrorAndIsRetriedAsTheListenerSays()
        {
            // Each tile's first request fails with a 500 whose body is an RPC status.
            var server = new MemoryServer();
            server.Answer = url => server.Urls.Count(u => u == url) > 1 ? Ok() : new Response
            {
                ResponseCode = 500,
                Error = "HTTP/1.1 500",
                Response = new Google.Maps.Rpc.Status { Message = "backend down" }.ToByteArray()
            };
            var pipeline = new Pipeline(server, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            var errors = new List<MapLoadErrorArgs>();
            bool retry = true;
            pipeline.Events.LoadError.AddListener(args =>
            {
                errors.Add(args);
                args.Retry = retry;
                args.DelaySeconds = 0;
            });

            pipeline.Load(Tile);
            Assert.Equal(500, errors.Single().HttpResponseCode);
            Assert.Equal("HTTP/1.1 500: backend down", errors[0].Message);
            Assert.Equal(2, server.Urls.Count);
            Assert.Single(pipeline.GameObjects.Created);
            Assert.Equal(0, pipeline.LastLoaded.Errors);

            retry = false;
            pipeline.Load(new TileCoord(Tile.X + 1, Tile.Y, 17));
            Assert.Equal(2, errors.Count);
            Assert.Equal(3, server.Urls.Count);
            Assert.Single(pipeline.GameObjects.Created);
            Assert.Equal(1, pipeline.LastLoaded.Errors);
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
                File.SetLastWriteTimeUtc(Path.Combine(dir, name), DateTime.UtcNow - age);
            }
            new DiskCache<MapTile>(dir, 1000, new FeatureTileUrlBuilder()).Cleanup();
            Assert.Equal(new[] { "new", "old" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(name => name));
        }

        [Fact]
        public void TerrainTileDecodesToTheEncodedHeights()
        {
            Projection projection = NewProjection();
            // Heights 10, 12 / 11, 15 from north to south, in half metres, each a difference from
            // the one before.
            var grid = new Vt.TerrainTile.Types.FirstDerivativeElevationGrid { AltitudeMultiplier = 0.5f };
            grid.Rows.Add(new Vt.TerrainTile.Types.FirstDerivativeElevationGrid.Types.Row { AltitudeDiffs = { 20, 4 } });
            grid.Rows.Add(new Vt.TerrainTile.Types.FirstDerivativeElevationGrid.Types.Row { AltitudeDiffs = { -2, 8 } });
            var tileParams = new TileParameters(Tile, default(TileRequestOptions));
            var transaction = new CacheBlock<TerrainTile>(new CacheBlockParameters(tileParams, 1, 1)).NewTransaction(0, 0);

            new TerrainTileDecoder(projection).DecodeIntoTransaction(
                tileParams, transaction, new Vt.TerrainTile { FirstDerivative = grid }.ToByteArray());

            // The grid starts at the south-west corner, like the tile's features.
            TerrainTile terrain = transaction.Content;
            Assert.Equal(new float[,] { { 11, 15 }, { 10, 12 } }, terrain.ElevationGrid);
            Bounds bounds = CoordsUtil.FromTileCoordToBounds(Tile, 17, projection.MercatorScale, projection.FloatingOrigin);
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
            Assert.True(loader.Loaded.Select(coord => coord.Zoom).Distinct().Count() > 3);
            Assert.DoesNotContain(loader.Loaded, a => loader.Loaded.Any(b => !a.Equals(b) && a.IsAncestorOf(b)));

            // Until the fine tiles have loaded, a loaded coarse tile over the point stands in for
            // them; a loaded tile outside the region is not shown.
            TileCoord coarse = Tile.AncestorAtZoom(12);
            loader.Ready = new List<TileCoord> { coarse, new TileCoord(coarse.X * 32 + 31, coarse.Y * 32 + 31, 17) };
            region.ActivateTileCovering(mixedZoom);
            Assert.Equal(new[] { coarse }, loader.Activated);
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
        /// A feature tile with a building and a road, as the server sends it.
        /// </summary>
        private static Response Ok()
        {
            var tile = new Vt.FeatureTile { VersionId = "v1" };
            tile.Providers.Add(new Vt.ProviderInfo { Description = "Test data" });
            var footprint = new Vt.Area { Type = Vt.Area.Types.Type.TriangleFan, VertexOffsets = new Vt.Vertex2DList() };
            footprint.VertexOffsets.XOffsets.Add(new[] { 1000, 1000, 0, -1000 });
            footprint.VertexOffsets.YOffsets.Add(new[] { 1000, 0, 1000, 0 });
            var building = new Vt.Feature { PlaceId = "building", Type = Vt.FeatureType.Structure, Geometry = new Vt.Geometry() };
            building.Geometry.ExtrudedAreas.Add(new Vt.ExtrudedArea { Area = footprint, MaxZ = 160 });
            var line = new Vt.Line { VertexOffsets = new Vt.Vertex2DList() };
            line.VertexOffsets.XOffsets.Add(new[] { 0, 4096 });
            line.VertexOffsets.YOffsets.Add(new[] { 2048, 0 });
            var road = new Vt.Feature { PlaceId = "road", Type = Vt.FeatureType.Road, Geometry = new Vt.Geometry() };
            road.Geometry.Lines.Add(line);
            tile.Features.Add(building);
            tile.Features.Add(road);
            return new Response { ResponseCode = 200, Response = tile.ToByteArray() };
        }

        /// <summary>
        /// A TileManager with a feature cache over a disk cache, fed by a ProtoTileProducer.
        /// </summary>
        private sealed class Pipeline
        {
            public readonly MapEvents Events = new MapEvents();
            public readonly GameObjects GameObjects = new GameObjects();
            public readonly FakeRequestLogger Logger = new FakeRequestLogger();
            public MapLoadedArgs LastLoaded;
            private readonly TileManager TileManager;
            private int Loads;

            public Pipeline(IRequestFactory server, string cacheDir)
            {
                Host host = new GameObject().AddComponent<Host>();
                Projection projection = NewProjection();
                var clock = new RealtimeClock(true);
                var urlBuilder = new FeatureTileUrlBuilder();
                var producer = new ProtoTileProducer(host, "tiles.test", true, "key", new NetworkSlotPool(2), 10,
                    urlBuilder, Events, Logger, server, clock);
                var cache = new TileCache<MapTile>(producer, new FeatureTileDecoder(projection, false, false),
                    new DiskCache<MapTile>(cacheDir, -1, urlBuilder), null, projection, Logger, clock);
                var options = new TileRequestOptions(false, false, false, false, 0, 0, "en", "GB");
                TileManager = new TileManager(host, clock, options, cache, null, GameObjects, Events, new FakeAttribution(), 4);
                Events.Loaded.AddListener(args =>
                {
                    Loads++;
                    LastLoaded = args;
                });
            }

            public void Load(TileCoord coord)
            {
                int loads = Loads;
                TileManager.LoadTiles(new[] { coord }, new GameObjectOptions(), false);
                Assert.True(StandInHost.RunUntil(() => Loads > loads, 2000));
            }
        }

        private sealed class Host : MonoBehaviour, ICoroutineStarter
        {
            void ICoroutineStarter.StartCoroutine(IEnumerator coroutine) => StartCoroutine(coroutine);
            public void AddCoroutineStarterListener(ICoroutineStarterListener listener) { }
            public void RemoveCoroutineStarterListener(ICoroutineStarterListener listener) { }
        }

        private sealed class Response : RequestBase
        {
            public override bool MoveNext() => false;
            public override object Current => null;
        }

        private sealed class MemoryServer : IRequestFactory
        {
            public readonly List<string> Urls = new List<string>();
            public Func<string, Response> Answer;

            public RequestBase createGetRequest(string url, Dictionary<string, string> headers, int timeoutSeconds)
            {
                Urls.Add(url);
                return Answer(url);
            }

            public RequestBase createPostRequest(string url, byte[] postData, Dictionary<string, string> headers,
                int timeoutSeconds) => throw new NotSupportedException();
        }

        /// <summary>
        /// Records the tiles whose GameObjects it is asked to create.
        /// </summary>
        private sealed class GameObjects : IGameObjectLoader
        {
            public readonly List<MapTile> Created = new List<MapTile>();

            public void SetActiveTiles(IEnumerable<TileCoord> activateCoords) { }

            public IEnumerator SpreadCreateGameObjectsForTile(MapTile mapTile, TerrainTile terrainTile,
                GameObjectOptions options, CoroutineResult<System.Exception> result)
            {
                Created.Add(mapTile);
                result.Return(null);
                yield break;
            }

            public IEnumerator SpreadDestroyGameObjectsForTile(TileCoord coord, CoroutineResult<bool> result)
            {
                result.Return(true);
                yield break;
            }

            public IEnumerable<TileCoord> GetTerrainDependencies(TileCoord coord) => coord.Neighbors(true);
        }

        private sealed class TileLoader : ITileLoader
        {
            public List<TileCoord> Loaded;
            public List<TileCoord> Ready = new List<TileCoord>();
            public List<TileCoord> Activated;

            public void LoadTiles(IEnumerable<TileCoord> coords, GameObjectOptions options, bool processDependencies) =>
                Loaded = coords.ToList();
            public void UnloadTilesOutside(IEnumerable<TileCoord> coords, int zoom, bool processDependencies) { }
            public void ActivateTileCovering(IEnumerable<TileCoord> coords) => Activated = coords.ToList();
            public IEnumerable<TileCoord> GetLoadedAndPartiallyLoadedTiles() => Ready;
        }
    }
}
