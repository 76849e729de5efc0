/*
 * Runs MapsService through StandInHost's frame loop, with every tile request answered from memory
 * by MemoryServer. Start builds each service on an inactive GameObject, points its requests at the
 * test's server and its disk cache at a fresh temp folder, then activates it and sets the floating
 * origin at Centre. Load asks for a circle around the world origin at zoom 17 and steps until
 * MapEvents.Loaded fires. Tests then read the created objects through GameObjectManager, mostly by
 * place id via ObjectOf, and check the URLs the server recorded. Dispose resets the static host
 * and the LogsService test hooks after each test, and the xUnit collection keeps tests in that
 * collection from running at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Google.Maps.Coord;
using Google.Maps.Event;
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using Google.Maps.Feature.Style.Settings;
using Google.Maps.Feature.Style.Attachment;
using Google.Maps.Loading;
using Google.Maps.Logging;
using Google.Maps.Proto;
using Google.Maps.Terrain;
using Google.Maps.TileLoading;
using Google.Maps.Unity;
using Google.Maps.Unity.Attribution;
using Google.Maps.Unity.Intersections;
using Google.Maps.Unity.Metadata;
using Google.Maps.Util;
using Google.Maps.VectorTile.V1;
using Google.Protobuf;
using UnityEditor;
using UnityEngine;
using Xunit;
using Vt = Google.Maps.VectorTile.V1;

namespace Google.Maps.Tests {
  /// <summary>
  /// The SDK's jobs as they run from MapsService: its components started by the stand-in's
  /// frame loop, with the tile service answered from memory.
  /// </summary>
  [Collection("StandInHost")]
  public sealed class MapsServiceTests : IDisposable {
    /// <summary>
    /// Every feature the tests look for lies in this tile. MemoryServer fills only this tile and
    /// its east neighbour.
    /// </summary>
    private static readonly TileCoord Coord = new TileCoord(65492, 43588, 17);

    /// <summary>
    /// xUnit makes a new instance for each test, so each test has its own server and a new, unique
    /// cache folder. A test reuses the cache only by starting more than one service itself.
    /// </summary>
    private readonly MemoryServer Server = new MemoryServer();
    private readonly string CacheDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    /// <summary>
    /// The centre of <see cref="Coord"/>: as the floating origin, a small circle around the world
    /// origin loads that tile alone.
    /// </summary>
    private readonly LatLng Centre;

    /// <summary>
    /// This projection serves only to find Centre; each service sets its own origin in Start.
    /// </summary>
    public MapsServiceTests() {
      var projection = new Projection(17);
      projection.InitFloatingOrigin(new LatLng(51.5, -0.12));
      Bounds bounds = CoordsUtil.FromTileCoordToBounds(
          Coord, Coord.Zoom, projection.MercatorScale, projection.FloatingOrigin);
      Centre = projection.FromVector3ToLatLng(bounds.center);
    }

    /// <summary>
    /// Runs after each test: it clears the scene and host state, and undoes the LogsService
    /// instance and file path that a diagnostics test may have set.
    /// </summary>
    public void Dispose() {
      StandInHost.Reset();
      LogsService.SetInstanceForTesting(null);
      LogsService.SetFilePathForTesting(null);
    }

    [Fact]
    public void LoadsTheAreaIntoGameObjectsWithTheOptionsInTheUrl() {
      MapsService service = Start(s => {
        // The country provider's GB shows up as regionCode=GB in the request URL, which is checked
        // below.
        s.LanguageCode = "fr";
        s.EnablePoliticalFeatures = true;
        s.EnableModeledStructures = false;
        s.CountryProvider = s.gameObject.AddComponent<Country>();
      });

      Load(service);

      // Eight objects: the wall with two points and the path with no geometry make none. The
      // server ignores the URL's options, so the model is built even with modeled structures off;
      // only the URL shows that setting.
      Assert.Equal(new[] { "building", "lake", "model", "region", "river", "road-e", "road-n", "road-w" },
          service.GameObjectManager.GameObjectsForTile(Coord).Select(kv => kv.Key).OrderBy(id => id));
      GameObject building = ObjectOf(service, "building");
      Assert.Same(service.transform, building.transform.parent);
      Assert.EndsWith("(building)", building.name);
      Assert.Equal("building", building.GetComponent<ExtrudedStructureComponent>().MapFeature.MapFeatureMetadata.PlaceId);
      Assert.NotNull(building.GetComponent<MeshFilter>().sharedMesh);
      Assert.NotEmpty(building.GetComponent<MeshRenderer>().sharedMaterials);
      Vector3[] vertices = building.GetComponent<MeshFilter>().sharedMesh.vertices;
      // The footprint is 512 tile units wide and MaxZ is 160. The height must therefore come out
      // in the same scale as the width: height = width × 160 / 512.
      Assert.Equal((vertices.Max(v => v.x) - vertices.Min(v => v.x)) * 160 / 512, vertices.Max(v => v.y), 2);
      Assert.All(service.GameObjectManager.GameObjectsForTile(Coord),
          kv => Assert.NotEmpty(kv.Value.GetComponent<MeshFilter>().sharedMesh.vertices));
      // A circle of radius 10 around Centre touches only Coord, so exactly one request is made.
      string url = Server.Urls.Single();
      Assert.StartsWith("https://vectortile.googleapis.com/v1/featuretiles/@65492,43588,17z?key=key", url);
      Assert.Contains("enableModeledVolumes=0", url);
      Assert.Contains("enablePoliticalFeatures=1", url);
      Assert.Contains("enablePrivateRoads=0", url);
      Assert.Contains("languageCode=fr", url);
      Assert.Contains("regionCode=GB", url);
    }

    [Fact]
    public void WillCreateListenersCancelOrRestyleAndDidCreateHandsOverEveryKindOfObject() {
      MapsService service = Start(s => {
        s.EnableRoadLattice = true;
        s.EnableIntersections = true;
      });
      Events events = service.Events;
      var made = new List<GameObject>();
      // Cancelling in WillCreate stops the building, so the DidCreate listener below never sees
      // it.
      events.ExtrudedStructureEvents.WillCreate.AddListener(args => args.Cancel = true);
      events.ExtrudedStructureEvents.DidCreate.AddListener(args => made.Add(args.GameObject));
      var material = new Material(Shader.Find("Standard"));
      // WillCreate may replace the style, and the region must then render with this material.
      events.RegionEvents.WillCreate.AddListener(
          args => args.Style = new RegionStyle.Builder(args.Style) { FillMaterial = material }.Build());
      events.RegionEvents.DidCreate.AddListener(args => made.Add(args.GameObject));
      events.ModeledStructureEvents.DidCreate.AddListener(args => made.Add(args.GameObject));
      events.AreaWaterEvents.DidCreate.AddListener(args => made.Add(args.GameObject));
      events.LineWaterEvents.DidCreate.AddListener(args => made.Add(args.GameObject));
      events.SegmentEvents.DidCreate.AddListener(args => made.Add(args.GameObject));
      events.IntersectionEvents.DidCreate.AddListener(args => made.Add(args.GameObject));

      Load(service);

      Assert.False(service.GameObjectManager.IsFeatureLoadedFromTile("building", Coord));
      // Eight objects without the building: lake, model, region, river, the three roads and the
      // one intersection. The intersection is also among the tile's objects, so the two lists
      // match.
      Assert.Equal(8, made.Count);
      Assert.Equal(service.GameObjectManager.GameObjectsForTile(Coord).Select(kv => kv.Value).OrderBy(go => go.name),
          made.OrderBy(go => go.name));
      Assert.Same(material, ObjectOf(service, "region").GetComponent<MeshRenderer>().sharedMaterial);
    }

    [Fact]
    public void APrefabOnAStructureStyleStandsInPlaceOfTheMeshScaledToTheBoundingBox() {
      MapsService service = Start();
      var prefab = new GameObject("Prefab");
      // The prefab has one child, which must appear under the building's copy.
      new GameObject("Roof").transform.SetParent(prefab.transform, false);
      GameObject handedOver = null;
      service.Events.ExtrudedStructureEvents.WillCreate.AddListener(
          args => args.Style = new ExtrudedStructureStyle.Builder(args.Style) { Prefab = prefab }.Build());
      service.Events.ExtrudedStructureEvents.DidCreate.AddListener(args => handedOver = args.GameObject);

      Load(service);

      GameObject building = ObjectOf(service, "building");
      Assert.Same(handedOver, building);
      // The building is a copy named after the feature, not the prefab itself, and it has no mesh
      // of its own.
      Assert.NotSame(prefab, building);
      Assert.EndsWith("(building)", building.name);
      Assert.Equal("Roof", building.transform.Cast<Transform>().Single().name);
      Assert.Null(building.GetComponent<MeshFilter>());
      Bounds box = building.GetComponent<ExtrudedStructureComponent>().MapFeature.Shape.BoundingBox;
      // The copy sits at the box's centre in x and z and on its floor in y, scaled to the box's
      // size, so a unit-sized prefab fills the box.
      Assert.Equal(new Vector3(box.center.x, box.min.y, box.center.z), building.transform.localPosition);
      Assert.Equal(box.size, building.transform.localScale);
      Assert.Equal(box.size.x * 160 / 512, box.size.y, 2);
      Assert.NotEmpty(ObjectOf(service, "model").GetComponent<MeshFilter>().sharedMesh.vertices);
    }

    [Fact]
    public void LoadEventsFireAndAServerErrorIsRetriedAsTheListenerSays() {
      MapsService service = Start();
      var events = new List<string>();
      service.Events.MapEvents.LoadStart.AddListener(args => events.Add("start"));
      service.Events.MapEvents.Progress.AddListener(args => events.Add("progress " + args.Progress));
      service.Events.MapEvents.Loaded.AddListener(args => events.Add("loaded " + args.Errors));
      var errors = new List<MapLoadErrorArgs>();
      service.Events.MapEvents.LoadError.AddListener(args => {
        errors.Add(args);
        // Only the first error is retried; the retried request fails too, and the load ends with
        // it.
        args.Retry = errors.Count == 1;
        // A zero delay sends the retry at once, which keeps the whole load under a second.
        args.DelaySeconds = 0;
      });
      // A listener that was never added is removed, as a script's OnDisable may do; the one above stays.
      service.Events.MapEvents.LoadError.RemoveListener(args => { });
      Server.Answer = url => new Response {
        ResponseCode = 403, Error = "HTTP/1.1 403 Forbidden",
        Response = new Google.Maps.Rpc.Status { Message = "API key not valid." }.ToByteArray()
      };

      var watch = System.Diagnostics.Stopwatch.StartNew();
      Load(service);

      Assert.True(watch.Elapsed.TotalSeconds < 1);
      // Progress still reaches 1 though the tile failed, and the single Loaded event counts 1
      // error.
      Assert.Equal(new[] { "start", "progress 1", "loaded 1" }, events);
      Assert.Equal(2, errors.Count);
      Assert.Equal(2, Server.Urls.Count);
      Assert.Equal(403, errors[1].HttpResponseCode);
      // The message joins the HTTP error line and the status message from the reply body with a
      // colon.
      Assert.Equal("HTTP/1.1 403 Forbidden: API key not valid.", errors[1].Message);
      // A tile that never loaded may have no entry at all, so null is read as empty.
      Assert.Empty(service.GameObjectManager.GameObjectsForTile(Coord) ?? new KeyValuePair<string, GameObject>[0]);
    }

    [Fact]
    public void AnUnsupportedClientVersionIsNotRetriedAndStopsEveryLaterRequest() {
      MapsService service = Start();
      var errors = new List<MapLoadErrorArgs>();
      service.Events.MapEvents.LoadError.AddListener(errors.Add);
      Server.Answer = url => new Response {
        ResponseCode = 403, Error = "HTTP/1.1 403 Forbidden",
        Response = new Google.Maps.Rpc.Status { Message = ProtoTileProducer.UnsupportedClientVersionMessage }.ToByteArray()
      };

      // After this error, the larger second load sends nothing, so the server still has one URL.
      // The error itself is not marked for retry.
      Load(service);
      Load(service, 200);

      Assert.Single(Server.Urls);
      Assert.Equal(ErrorArgs.DetailedErrorEnum.UnsupportedClientVersion, errors.Single().DetailedErrorCode);
      Assert.False(errors[0].Retry);
    }

    [Fact]
    public void MapLoaderWithMixedZoomLoadsCoarserTilesFurtherOutAndActivatesOnlyTheCovering() {
      MapsService service = Start();
      var camera = new GameObject("Camera");
      // The camera stays inactive while MixedZoom and its MapLoader are set up; once active, it is
      // started by the next Step.
      camera.SetActive(false);
      MixedZoom mixedZoom = camera.AddComponent<MixedZoom>();
      mixedZoom.ForegroundDistance = 50;
      mixedZoom.FalloffDistance = 100;
      // Adding MixedZoom brings a MapLoader with it, so it is fetched rather than added.
      MapLoader mapLoader = camera.GetComponent<MapLoader>();
      mapLoader.MapsService = service;
      mapLoader.RegionShape = MapLoader.RegionShapeEnum.Viewport;
      mapLoader.Horizon = 400;
      mapLoader.Init(new GameObjectOptions());
      camera.SetActive(true);
      StandInHost.Step();
      bool loaded = false;
      service.Events.MapEvents.Loaded.AddListener(args => loaded = true);

      mapLoader.Load();

      Assert.True(StandInHost.RunUntil(() => loaded, 2000));
      // Each URL holds .../@x,y,zz?..., so the zoom is the third comma field between '@' and 'z'.
      int[] zooms = Server.Urls.Select(url => int.Parse(url.Split('@')[1].Split('z')[0].Split(',')[2])).ToArray();
      Assert.Contains(Server.Urls, url => url.Contains(string.Format("/@{0},{1},17z", Coord.X, Coord.Y)));
      // Coord is asked for at zoom 17, and some tiles further out at the coarser zoom 16.
      Assert.Equal(new[] { 16, 17 }, zooms.Distinct().OrderBy(zoom => zoom));
      GameObject building = ObjectOf(service, "building");
      // The building is active while the camera covers it, and inactive one frame after the camera
      // moves 3000 units away.
      StandInHost.Step();
      Assert.True(building.activeSelf);
      camera.transform.position = new Vector3(3000, 0, 3000);
      StandInHost.Step();
      Assert.False(building.activeSelf);
    }

    [Fact]
    public void UnloadUnusedDestroysTheObjectsOfTilesNotUsedSinceThen() {
      MapsService service = Start();
      Load(service);
      GameObject building = ObjectOf(service, "building");

      // The tile was used just now, so a one-minute threshold keeps it, even after a frame.
      service.UnloadUnused(TimeSpan.FromMinutes(1));
      StandInHost.Step();
      Assert.True(building != null);

      var mapLoader = new GameObject("Camera").AddComponent<MapLoader>();
      mapLoader.MapsService = service;
      // With 0 seconds, Coord counts as unused. Its objects are destroyed over the next frames and
      // its entry is dropped.
      mapLoader.UnloadUnusedSeconds = 0;
      mapLoader.UnloadUnused();
      Assert.True(StandInHost.RunUntil(() => building == null, 100));
      Assert.Null(service.GameObjectManager.GameObjectsForTile(Coord));
    }

    [Fact]
    public void FloatingOriginMapsPositionsAndMovesWhatIsLoaded() {
      // No origin is set yet, so a MapLoader load sends nothing and a direct load throws
      // FloatingOriginNotSetException.
      MapsService service = Start(s => { }, initOrigin: false);
      var mapLoader = new GameObject("Camera").AddComponent<MapLoader>();
      mapLoader.MapsService = service;
      mapLoader.Init(new GameObjectOptions());
      StandInHost.Step();
      mapLoader.Load();
      Assert.Empty(Server.Urls);
      Assert.Throws<Google.Maps.Exception.FloatingOriginNotSetException>(
          () => service.MakeMapLoadRegion().AddCircle(Vector3.zero, 10).LoadWithZoom(new GameObjectOptions(), 17));

      service.InitFloatingOrigin(Centre);
      Load(service);
      // Centre maps to the world origin once it is the origin.
      Assert.True(service.Projection.FromLatLngToVector3(Centre).magnitude < 0.01f);
      GameObject road = ObjectOf(service, "road-n");
      Vector3 before = road.transform.position;
      LatLng roadLatLng = service.Projection.FromVector3ToLatLng(before);
      var moves = new List<Vector3>();
      service.Events.FloatingOriginEvents.Move.AddListener(args => moves.Add(args.Offset));

      // 0.001 degrees north is about 111 m, hence an offset of more than 100.
      Vector3 offset = service.MoveFloatingOrigin(new LatLng(Centre.Lat + 0.001, Centre.Lng));

      Assert.Equal(new[] { offset }, moves);
      Assert.True(offset.magnitude > 100);
      // Loaded objects are shifted by the offset, and the road's old LatLng converts to its new
      // position.
      Assert.True((before + offset - road.transform.position).magnitude < 0.01f);
      Assert.True((service.Projection.FromLatLngToVector3(roadLatLng) - road.transform.position).magnitude < 0.01f);
      service.UnloadUnused(TimeSpan.Zero);
      Assert.True(StandInHost.RunUntil(() => road == null, 100));
      // Reloaded after unloading, the road is placed by the moved origin at the same LatLng as
      // before.
      Load(service, 200);
      Assert.True((service.Projection.FromLatLngToVector3(roadLatLng) - ObjectOf(service, "road-n").transform.position).magnitude < 0.01f);
    }

    [Fact]
    public void RoadLatticeJoinsTheRoadsAndIntersectionsAreMade() {
      MapsService service = Start(s => {
        s.EnableRoadLattice = true;
        s.EnableIntersections = true;
      });
      // Before any load the lattice has no nodes, so snapping throws.
      Assert.Throws<RoadLattice.NoNodesFoundException>(() => service.RoadLattice.SnapToNode(Vector3.zero));
      RoadLattice modified = null;
      service.Events.RoadLatticeEvents.DidModify.AddListener(args => modified = args.RoadLattice);

      Load(service, 200);

      Assert.Same(service.RoadLattice, modified);
      List<RoadLatticeNode> ends = service.RoadLattice.Nodes.Where(node => node.Neighbors.Count() == 1).ToList();
      // road-n ends at (2048, 1024) and road-w at (1024, 2048). road-e runs to the east edge at
      // 4096, where road-x in the east tile (loaded by the 200 radius) starts and goes on to x
      // 1024. So 3 nodes have a single neighbour, and the centre joins three roads.
      Assert.Equal(3, ends.Count);
      // Snapping at the end's own position, with its x as world x and its y as world z, finds that
      // end.
      RoadLatticeNode start = service.RoadLattice.SnapToNode(new Vector3(ends[0].Location.x, 0, ends[0].Location.y));
      List<RoadLatticeNode> path = RoadLattice.FindPath(start, ends[1], 100);
      Assert.Equal(new[] { ends[0], ends[1] }, new[] { path.First(), path.Last() });
      Assert.Contains(path, node => node.Neighbors.Count() == 3);
      // A limit of 1 is too small for this path, so NoPathException is thrown.
      Assert.Throws<RoadLattice.NoPathException>(() => RoadLattice.FindPath(start, ends[1], 1));
      IntersectionComponent crossing = service.GetComponentsInChildren<IntersectionComponent>().Single();
      // The three roads meet at one crossing, which becomes one intersection with three arms.
      Assert.Equal(3, crossing.MapFeature.Shape.Arms.Count);
    }

    [Fact]
    public void TerrainIsMadeFromTheServersHeightsWithBuildingsOnIt() {
      MapsService service = Start(s => s.EnableTerrain = true);
      var raised = new List<string>();
      TerrainEvents events = service.Events.TerrainEvents;
      events.WillCreate.AddListener(args => {
        raised.Add("WillCreate");
        // WillCreate may add terrain layers through the style.
        args.Style = new TerrainStyle.Builder(args.Style) { TerrainLayers = { new TerrainLayer() } }.Build();
      });
      events.DidCreate.AddListener(args => raised.Add("DidCreate"));
      events.WillCreateFeatureMaskTexture.AddListener(args => raised.Add("WillCreateFeatureMaskTexture"));
      events.FeatureMaskPreRender.AddListener(args => raised.Add("FeatureMaskPreRender"));
      events.AlphaMapsNeedPaint.AddListener(args => raised.Add("AlphaMapsNeedPaint"));
      events.DidPaint.AddListener(args => raised.Add("DidPaint"));

      Load(service);

      // The Where keeps each name only at its first occurrence, so only the order in which each
      // event first fired is checked.
      Assert.Equal(new[] { "WillCreate", "DidCreate", "WillCreateFeatureMaskTexture", "FeatureMaskPreRender",
          "AlphaMapsNeedPaint", "DidPaint" }, raised.Where((name, i) => raised.IndexOf(name) == i));
      Assert.Contains(Server.Urls, url => url.Contains("/v1/terraintiles/@65492,43588,17z"));
      GameObject terrain = ObjectOf(service, "TERRAIN_" + Coord);
      Assert.NotNull(terrain.GetComponent<UnityEngine.Terrain>().terrainData);
      GameObject building = ObjectOf(service, "building");
      Assert.True(building.activeSelf);
      // The server's ground is 100 × 0.5 (the altitude multiplier), which is 50 m, and the
      // building stands on it.
      Assert.Equal(50, building.transform.position.y, 2);
      Func<TileCoord, int, float> height = (tile, column) => {
        GameObject go = service.GameObjectManager.GameObjectsForTile(tile).Single(kv => kv.Key == "TERRAIN_" + tile).Value;
        TerrainData data = go.GetComponent<UnityEngine.Terrain>().terrainData;
        // Height at the given column of heightmap row 16: the terrain's world y plus the 0..1
        // height times the data's vertical size.
        return go.transform.position.y + (data.GetHeights(column, 16, 1, 1)[0, 0] * data.size.y);
      };
      // Coord's ground is 50 and the east tile's is 120 × 0.5 = 60. Even so, Coord's last column
      // (32) and the east tile's first column (0) must agree on their shared edge.
      Assert.Equal(height(Coord, 32), height(new TileCoord(Coord.X + 1, Coord.Y, Coord.Zoom), 0), 2);
    }

    [Fact]
    public void SecondRunLoadsFromTheDiskCacheAndCleanupKeepsItsSize() {
      Load(Start());
      // Disk writes are queued, so the test waits for them to finish before resetting the scene
      // and reading the folder.
      DiskCache<MapTile>.WorkQueue.WaitUntilDone();
      StandInHost.Reset();
      Assert.NotEmpty(Directory.GetFiles(Path.Combine(CacheDir, "Google.Maps")));

      MapsService second = Start();
      Load(second);
      // The second service finds the tile in the same CacheDir, so the server sees no second
      // request.
      Assert.Single(Server.Urls);
      Assert.NotNull(ObjectOf(second, "building"));
      StandInHost.Reset();

      // With MaxDiskBytes 0, starting the service cleans the cache down to nothing.
      Start(s => s.CacheOptions = new CacheOptions { BasePath = CacheDir, MaxDiskBytes = 0 });
      DiskCache<MapTile>.WorkQueue.WaitUntilDone();
      Assert.Empty(Directory.GetFiles(Path.Combine(CacheDir, "Google.Maps")));
    }

    [Fact]
    public void AnExpiredTileIsAskedForWithItsVersionAndAnUnchangedReplyKeepsItsContent() {
      Server.Answer = url => {
        Response response = MemoryServer.Tile(url);
        // max-age=0 makes the stored tile expire at once.
        response.ResponseHeaders = new Dictionary<string, string> { { "cache-control", "max-age=0" } };
        return response;
      };
      MapsService service = Start();
      Load(service);
      GameObject building = ObjectOf(service, "building");
      service.UnloadUnused(TimeSpan.Zero);
      Assert.True(StandInHost.RunUntil(() => building == null, 100));
      // The reply carries no features, only OkDataUnchanged for version v1.
      Server.Answer = url => new Response { ResponseCode = 200, Response = new FeatureTile {
          VersionId = "v1", Status = FeatureTile.Types.Status.OkDataUnchanged }.ToByteArray() };

      Load(service);

      // The request sends the stored version, and after the unchanged reply the building is built
      // again from the stored content.
      Assert.Contains("clientTileVersionId=v1", Server.Urls.Last());
      Assert.NotNull(ObjectOf(service, "building"));
    }

    [Fact]
    public void MetadataRegisterGivesTheFeatureOfACreatedObject() {
      var register = new GameObject("Register").AddComponent<MetadataRegister>();
      MapsService service = Start(s => {
        // With the register as the metadata method, objects get no feature component; the feature
        // is looked up through the register instead.
        s.MetadataOptions.Method = MetadataOptions.MethodType.METADATA_REGISTER;
        s.MetadataOptions.MetadataRegister = register;
      });

      Load(service);

      GameObject lake = ObjectOf(service, "lake");
      Assert.Null(lake.GetComponent<AreaWaterComponent>());
      Assert.Equal("lake", register.GetMetadata<IGameObjectMetadata>(lake).Single()
          .AbstractMapFeature.MapFeatureMetadata.PlaceId);
    }

    [Fact]
    public void StyleSettingsOfTheStyleAttachmentReplaceTheLoadsStyles() {
      MapsService service = Start();
      var settings = ScriptableObject.CreateInstance<ExtrudedStructureStyleSettings>();
      settings.WallMaterial = new Material(Shader.Find("Standard"));
      // The attachment on the service's GameObject supplies the extruded structure settings used
      // for this load.
      service.gameObject.AddComponent<StyleAttachment>().ExtrudedStructureStyleSettings = settings;

      Load(service);

      Assert.Contains(settings.WallMaterial, ObjectOf(service, "building").GetComponent<MeshRenderer>().sharedMaterials);
    }

    [Fact]
    public void EditTimePreviewLoadsOutsidePlayModeAndIsRebuiltWhenAStyleAssetChanges() {
      // Editor outside play mode: the preview is driven through EditorApplication.update, which
      // must therefore be set.
      StandInHost.IsPlaying = false;
      StandInHost.IsEditor = true;
      var settings = ScriptableObject.CreateInstance<ExtrudedStructureStyleSettings>();
      MapsService service = Start(s => {
        s.MapPreviewOptions.Enable = true;
        s.MapPreviewOptions.Location = Centre;
        s.MapPreviewOptions.Radius = 10;
        s.gameObject.AddComponent<StyleAttachment>().ExtrudedStructureStyleSettings = settings;
      }, initOrigin: false);
      Assert.NotNull(EditorApplication.update);
      // Eight objects: the same place ids as a normal load of Coord.
      Assert.True(StandInHost.RunUntil(() => service.GameObjectManager.GetGameObjectCount() == 8, 1000));
      GameObject building = ObjectOf(service, "building");

      settings.WallMaterial = new Material(Shader.Find("Standard"));
      // Raising the change event destroys the preview at once, after which it loads again with the
      // new wall material.
      settings.ChangeEvent.Invoke(new AbstractStyleSettings.ChangeEventArgs(settings));

      Assert.True(building == null);
      Assert.True(StandInHost.RunUntil(() => service.GameObjectManager.GetGameObjectCount() == 8, 1000));
      Assert.Contains(settings.WallMaterial, ObjectOf(service, "building").GetComponent<MeshRenderer>().sharedMaterials);
    }

    [Fact]
    public void AttributionNamesTheProvidersOfTheLoadedTiles() {
      CultureInfo culture = CultureInfo.CurrentUICulture;
      // With a German UI culture, the attribution text starts with Kartendaten.
      CultureInfo.CurrentUICulture = new CultureInfo("de");
      try {
        MapsService service = Start();
        Load(service, 200);
        StandInHost.Step();

        // The year in the text is the current UTC year.
        string expected = "Kartendaten ©" + DateTime.UtcNow.Year + " Test data";
        Assert.Equal(expected, Attributions.All.Text);
        Assert.Contains(Resources.FindObjectsOfTypeAll<UnityEngine.UI.Text>(), text => text.text == expected);
        // The tile east of Coord has the same provider; once only Coord is covered and the other tiles are
        // unloaded, Coord still names it.
        service.MakeMapLoadRegion().AddCircle(Vector3.zero, 10).ActivateTileCovering(new MixedZoomOptions(17, 10, 10));
        service.UnloadUnused(TimeSpan.Zero);
        var east = new TileCoord(Coord.X + 1, Coord.Y, Coord.Zoom);
        Assert.True(StandInHost.RunUntil(() => service.GameObjectManager.GameObjectsForTile(east) == null, 100));
        // RunUntil with a limit of 10 gives false, so the text never changed.
        Assert.False(StandInHost.RunUntil(() => Attributions.All.Text != expected, 10));
        // Disabling the service takes its providers out of the attribution.
        service.enabled = false;
        Assert.DoesNotContain("Test data", Attributions.All.Text);
      } finally {
        CultureInfo.CurrentUICulture = culture;
      }
    }

    [Fact]
    public void DiagnosticsRecordUsageAndSendItOnlyWhenEnabled() {
      Directory.CreateDirectory(CacheDir);
      LogsService.SetFilePathForTesting(Path.Combine(CacheDir, "metrics.dat"));
      var sender = new LogSender();
      // Waits on this clock do not end until Running is set, which holds back any sending until
      // then.
      var clock = new HeldClock();
      var logsService = new LogsService(sender, clock);
      // The service under test logs to this instance and to the file set above.
      LogsService.SetInstanceForTesting(logsService);
      MapsService service = Start(s => {
        s.EnableDiagnostics = true;
        s.EnableRoadLattice = true;
      });
      // Diagnostics add a MetricsSampler to the service's GameObject.
      Assert.NotNull(service.GetComponent<MetricsSampler>());

      Load(service);

      MuskClearcut metrics = logsService.GetLoggedMetrics();
      // One tile came from the network and one load time was recorded. The FindPath call below
      // adds one invocation.
      Assert.Equal(1, metrics.SessionInformation.Single().TilesLoadedFromNetworkCount);
      Assert.True(metrics.FeatureUsage.RoadLatticeEnabled);
      Assert.Single(metrics.SessionInformation.Single().NetworkLoadTimeMs);
      RoadLatticeNode node = service.RoadLattice.Nodes.First();
      RoadLattice.FindPath(node, node, 10);
      Assert.Single(metrics.FeatureUsage.FindPathInvocations);
      // Metrics reach the file while sending is still held back.
      Assert.True(StandInHost.RunUntil(() => new FileInfo(Path.Combine(CacheDir, "metrics.dat")).Length > 0, 100));
      Assert.Empty(sender.Requests);
      clock.Running = true;
      // Once the clock runs, its waits pass and a request goes out.
      Assert.True(StandInHost.RunUntil(() => sender.Requests.Count > 0, 100));
      StandInHost.Reset();

      sender.Requests.Clear();
      // A service without diagnostics has no sampler and sends nothing within a RunUntil limit of
      // 20.
      Load(Start());
      Assert.Null(UnityEngine.Object.FindObjectOfType<MetricsSampler>());
      Assert.False(StandInHost.RunUntil(() => sender.Requests.Count > 0, 20));
    }

    [Fact]
    public void RenderersGetSortingOrdersInTheirRangesAndAreBatchedAsThePolicySays() {
      MapsService service = Start(s => {
        s.MinBasemapSortingOrder = 10;
        s.MaxBasemapSortingOrder = 60;
        s.NonBasemapSortingOrder = 100;
        s.StaticBatching = true;
        s.EnableRoadLattice = true;
        s.EnableIntersections = true;
      });
      service.Events.SegmentEvents.WillCreate.AddListener(
          args => args.StaticBatchingPolicy = StaticBatchingPolicyType.DoNotBatch);

      Load(service);

      int region = ObjectOf(service, "region").GetComponent<MeshRenderer>().sortingOrder;
      int road = ObjectOf(service, "road-n").GetComponent<MeshRenderer>().sortingOrder;
      // Basemap orders fall within 10..59 and rise from region to road to intersection.
      Assert.InRange(region, 10, 59);
      Assert.InRange(road, region + 1, 59);
      Assert.InRange(service.GetComponentsInChildren<IntersectionComponent>().Single().GetComponent<MeshRenderer>().sortingOrder, road + 1, 59);
      // The building uses the non-basemap order and is batched; segments are not batched, as the
      // WillCreate listener asked.
      Assert.Equal(100, ObjectOf(service, "building").GetComponent<MeshRenderer>().sortingOrder);
      Assert.True(ObjectOf(service, "building").GetComponent<MeshRenderer>().isPartOfStaticBatch);
      Assert.False(ObjectOf(service, "road-n").GetComponent<MeshRenderer>().isPartOfStaticBatch);
    }

    [Fact]
    public void NetworkPoolSizeLimitsTheRequestsAtOnceAndTheirTimeoutIsSet() {
      // Each response stays open for three frames, so requests overlap and the pool limit can
      // show.
      Server.Frames = 3;
      MapsService service = Start(s => {
        s.NetworkPoolSize = 2;
        s.NetworkTimeoutSeconds = 7;
      });

      Load(service, 400);

      // The 400 radius asks for more than four tiles, yet at most two are open at once, each with
      // the 7-second timeout.
      Assert.True(Server.Urls.Count > 4);
      Assert.Equal(2, Server.MaxOpen);
      Assert.All(Server.Timeouts, timeout => Assert.Equal(7, timeout));
    }

    [Fact]
    public void InspectorDrawsEveryFieldItNames() {
      MapsService service = Start();
      Assert.NotNull(typeof(UnityEditorProxyFactory).Assembly);
      // An empty key is drawn with a red background.
      service.ApiKey = "";
      Editor editor = Editor.CreateEditor(service);
      // These foldouts are clicked open in the first pass. The second pass, recorded after the
      // clear, then draws the fields inside them.
      DrawnControls.Clicks.UnionWith(new[] { "Game Object Options", "Basemap Sorting Order Options", "Network Options" });
      editor.OnInspectorGUI();
      DrawnControls.All.Clear();

      editor.OnInspectorGUI();

      Dictionary<string, DrawnControl> fields = DrawnControls.All
          .Where(control => control.Kind == "PropertyField").ToDictionary(control => control.Name);
      Assert.Equal(new[] {
          "ApiKey", "ZoomLevel", "CountryProvider", "LanguageCode", "MapPreviewOptions",
          "EnableModeledStructures", "EnablePoliticalFeatures", "EnablePrivateRoads", "EnableIntersections",
          "EnableMercatorTiles", "EnableTerrain", "TerrainOptions", "EnableRoadLattice",
          "ObjectCreationFrameBudget", "StaticBatching", "MinBasemapSortingOrder", "MaxBasemapSortingOrder",
          "NonBasemapSortingOrder", "MetadataOptions", "_Events", "NetworkPoolSize", "NetworkTimeoutSeconds",
          "EnableDiagnostics", "_CacheOptions" }, fields.Keys);
      Assert.Equal(Color.red, fields["ApiKey"].BackgroundColor);
      Assert.Equal(Color.white, fields["ZoomLevel"].BackgroundColor);
      // EnableIntersections and TerrainOptions are drawn disabled here. TerrainOptions becomes
      // enabled once EnableTerrain is on, as checked below.
      Assert.False(fields["EnableIntersections"].Enabled);
      Assert.False(fields["TerrainOptions"].Enabled);

      service.ApiKey = "key";
      service.EnableTerrain = true;
      DrawnControls.All.Clear();
      editor.OnInspectorGUI();
      Assert.Equal(Color.white, DrawnControls.All.First(control => control.Name == "ApiKey").BackgroundColor);
      Assert.True(DrawnControls.All.First(control => control.Name == "TerrainOptions").Enabled);
    }

    [Fact]
    public void EditorAssemblyReloadShutsTheServiceDownAndEnableStartsItAgain() {
      StandInHost.IsEditor = true;
      MapsService service = Start();
      Load(service);
      GameObject building = ObjectOf(service, "building");
      IUnityEditorProxy proxy = UnityEditorProxySingleton.GetInstance();
      Assert.IsType<UnityEditorProxy>(proxy);

      // Invoking the before-reload delegates shuts the service down. By the next frame its objects
      // are gone and no delegate remains registered.
      foreach (Delegate beforeReload in proxy.GetBeforeAssemblyReloadDelegates()) {
        beforeReload.DynamicInvoke();
      }
      StandInHost.Step();
      Assert.True(building == null);
      Assert.Null(proxy.GetBeforeAssemblyReloadDelegates());

      // OnEnable registers exactly one delegate again, and loading works anew.
      service.SimulateOnEnable();
      Assert.Single(proxy.GetBeforeAssemblyReloadDelegates());
      Load(service);
      Assert.NotNull(ObjectOf(service, "building"));
    }

    /// <summary>
    /// Adds a MapsService whose requests go to the memory server, as a scene would have it set up
    /// before it is enabled, and sets the floating origin at the centre of <see cref="Coord"/>.
    /// </summary>
    private MapsService Start(Action<MapsService> configure = null, bool initOrigin = true) {
      var gameObject = new GameObject("Map");
      // Inactive while it is configured, so the service starts with the test's settings when
      // activated.
      gameObject.SetActive(false);
      MapsService service = gameObject.AddComponent<MapsService>();
      service.ApiKey = "key";
      service.CacheOptions = new CacheOptions { BasePath = CacheDir };
      // Every request of this service goes to Server.
      service.SetRequestFactoryForTesting(Server);
      configure?.Invoke(service);
      gameObject.SetActive(true);
      if (initOrigin) {
        service.InitFloatingOrigin(Centre);
      }
      return service;
    }

    /// <summary>
    /// A radius of 10 around the world origin (Centre) covers only Coord, while 200 or 400 reach
    /// its neighbours. Each call adds another Loaded listener, and RunUntil is given a limit of
    /// 2000.
    /// </summary>
    private static void Load(MapsService service, float radius = 10) {
      bool loaded = false;
      service.Events.MapEvents.Loaded.AddListener(args => loaded = true);
      service.MakeMapLoadRegion().AddCircle(Vector3.zero, radius).LoadWithZoom(new GameObjectOptions(), 17);
      Assert.True(StandInHost.RunUntil(() => loaded, 2000));
    }

    /// <summary>
    /// Single throws unless exactly one object in Coord has the id.
    /// </summary>
    private static GameObject ObjectOf(MapsService service, string placeId) {
      return service.GameObjectManager.GameObjectsForTile(Coord).Single(kv => kv.Key == placeId).Value;
    }

    private sealed class Country : CountryProvider {
      /// <summary>
      /// A fixed country, which is sent as regionCode.
      /// </summary>
      public override string GetCountry() => "GB";
    }

    private sealed class Response : RequestBase {
      public MemoryServer Server;
      public int Frames;

      public override object Current => null;

      /// <summary>
      /// Reports running for Frames more steps, then finishes. IsDone keeps Open from being lowered
      /// twice if the response is stepped again.
      /// </summary>
      public override bool MoveNext() {
        if (Frames-- > 0) {
          return true;
        }
        if (!IsDone) {
          IsDone = true;
          Server.Open--;
        }
        return false;
      }
    }

    /// <summary>
    /// Answers feature and terrain tile requests: <see cref="Coord"/> holds one feature of each
    /// kind and three roads meeting at its centre, besides a wall with two points and a road with no
    /// geometry, which are left out; other tiles are empty; the ground is 50 m high.
    /// </summary>
    private sealed class MemoryServer : IRequestFactory {
      /// <summary>
      /// URLs and timeouts of every GET, in request order.
      /// </summary>
      public readonly List<string> Urls = new List<string>();
      public readonly List<int> Timeouts = new List<int>();
      /// <summary>
      /// Tests may replace Answer; by default it serves Tile.
      /// </summary>
      public Func<string, Response> Answer = Tile;
      /// <summary>
      /// Frames sets how long each response stays open. Open counts unfinished requests, and
      /// MaxOpen the most that were open at once.
      /// </summary>
      public int Frames;
      public int Open;
      public int MaxOpen;

      /// <summary>
      /// Counts the request as open before handing it out; the response lowers Open when it
      /// finishes.
      /// </summary>
      public RequestBase createGetRequest(string url, Dictionary<string, string> headers, int timeoutSeconds) {
        Urls.Add(url);
        Timeouts.Add(timeoutSeconds);
        Response response = Answer(url);
        response.Server = this;
        response.Frames = Frames;
        MaxOpen = Math.Max(MaxOpen, ++Open);
        return response;
      }

      public RequestBase createPostRequest(string url, byte[] postData, Dictionary<string, string> headers,
          int timeoutSeconds) => throw new NotSupportedException();

      public static Response Tile(string url) {
        IMessage tile;
        // Terrain: a 33 × 33 grid whose first cell holds the ground value, with every other diff
        // 0.
        if (url.Contains("/terraintiles/")) {
          var grid = new Vt.TerrainTile.Types.FirstDerivativeElevationGrid { AltitudeMultiplier = 0.5f };
          for (int row = 0; row < 33; row++) {
            grid.Rows.Add(new Vt.TerrainTile.Types.FirstDerivativeElevationGrid.Types.Row {
                AltitudeDiffs = { Enumerable.Range(0, 33).Select(i => row == 0 && i == 0 ? Ground(url) : 0) } });
          }
          tile = new Vt.TerrainTile { FirstDerivative = grid };
        } else if (url.Contains(string.Format("/@{0},{1},17z", Coord.X, Coord.Y))) {
          // Coord gets the full feature set.
          tile = Features();
        } else if (url.Contains(string.Format("/@{0},{1},17z", Coord.X + 1, Coord.Y))) {
          // The east tile has the same provider and road-x from (0, 2048) to (1024, 2048),
          // continuing road-e across the tile edge.
          tile = new FeatureTile { VersionId = "v1", Providers = { new ProviderInfo { Description = "Test data" } },
              Features = { Feature("road-x", FeatureType.Road, geometry => geometry.Lines.Add(Line(0, 2048, 1024, 0))) } };
        } else {
          // Any other tile is empty.
          tile = new FeatureTile { VersionId = "v1" };
        }
        return new Response { ResponseCode = 200, Response = tile.ToByteArray() };
      }

      /// <summary>
      /// 100 for most tiles and 120 for the east one; times the 0.5 multiplier, that is 50 m and 60
      /// m.
      /// </summary>
      private static int Ground(string url) =>
          url.Contains(string.Format("/@{0},{1},17z", Coord.X + 1, Coord.Y)) ? 120 : 100;

      private static FeatureTile Features() {
        var tile = new FeatureTile { VersionId = "v1" };
        tile.Providers.Add(new ProviderInfo { Description = "Test data" });
        // A 512-square footprint at (512, 512), raised from 0 to 160.
        tile.Features.Add(Feature("building", FeatureType.Structure, geometry => geometry.ExtrudedAreas.Add(
            new Vt.ExtrudedArea { Area = Square(512, 512), MinZ = 0, MaxZ = 160 })));
        // Its vertices, (3072, 3072) and (3328, 3072), are just two points.
        tile.Features.Add(Feature("wall", FeatureType.Structure, geometry => geometry.Areas.Add(new Vt.Area {
            Type = Vt.Area.Types.Type.TriangleFan,
            VertexOffsets = new Vertex2DList { XOffsets = { 3072, 256 }, YOffsets = { 3072, 0 } } })));
        // The road named path carries no Geometry object at all.
        tile.Features.Add(new Vt.Feature { PlaceId = "path", Type = FeatureType.Road });
        // The offsets are steps, giving (1536, 512, 0), (1792, 512, 0), (1536, 768, 0) and (1792,
        // 768, 160): one strip of 4 vertices, that is 2 triangles.
        var volume = new Vt.ModeledVolume { VertexOffsets = new Vertex3DList {
            XOffsets = { 1536, 256, -256, 256 }, YOffsets = { 512, 0, 256, 0 }, ZOffsets = { 0, 0, 0, 160 } } };
        volume.Strips.Add(new Vt.ModeledVolume.Types.TriangleStrip { VertexIndices = { 0, 1, 2, 3 } });
        tile.Features.Add(Feature("model", FeatureType.Structure, geometry => geometry.ModeledVolumes.Add(volume)));
        tile.Features.Add(Feature("region", FeatureType.Park, geometry => geometry.Areas.Add(Square(512, 2560))));
        tile.Features.Add(Feature("lake", FeatureType.Water, geometry => geometry.Areas.Add(Square(2560, 2560))));
        tile.Features.Add(Feature("river", FeatureType.Water, geometry => geometry.Lines.Add(Line(3072, 512, 512, 512))));
        tile.Features.Add(Feature("road-n", FeatureType.Road, geometry => geometry.Lines.Add(Line(2048, 2048, 0, -1024))));
        tile.Features.Add(Feature("road-w", FeatureType.Road, geometry => geometry.Lines.Add(Line(2048, 2048, -1024, 0))));
        tile.Features.Add(Feature("road-e", FeatureType.Road, geometry => geometry.Lines.Add(Line(2048, 2048, 2048, 0))));
        return tile;
      }

      private static Vt.Feature Feature(string placeId, FeatureType type, Action<Geometry> fill) {
        var feature = new Vt.Feature { PlaceId = placeId, Type = type, Geometry = new Geometry() };
        fill(feature.Geometry);
        return feature;
      }

      /// <summary>
      /// Corners (x, y), (x+512, y), (x+512, y+512) and (x, y+512), each offset a step from the one
      /// before.
      /// </summary>
      private static Vt.Area Square(int x, int y) {
        return new Vt.Area {
          Type = Vt.Area.Types.Type.TriangleFan,
          VertexOffsets = new Vertex2DList { XOffsets = { x, 512, 0, -512 }, YOffsets = { y, 0, 512, 0 } },
        };
      }

      /// <summary>
      /// A line from (x, y) by one step of (dx, dy).
      /// </summary>
      private static Vt.Line Line(int x, int y, int dx, int dy) {
        return new Vt.Line { VertexOffsets = new Vertex2DList { XOffsets = { x, dx }, YOffsets = { y, dy } } };
      }
    }

    private sealed class LogSender : ILogRequestSender {
      public readonly List<LogRequest> Requests = new List<LogRequest>();

      /// <summary>
      /// Records each request and takes one frame.
      /// </summary>
      public IEnumerator SendLogRequest(LogRequest request) {
        Requests.Add(request);
        yield return null;
      }
    }

    /// <summary>
    /// A clock whose waits last until it runs, and then pass at once, moving its time on by the
    /// time waited.
    /// </summary>
    private sealed class HeldClock : IClock {
      public bool Running;
      /// <summary>
      /// Starts at the current UTC time and moves on only by waits that pass.
      /// </summary>
      private DateTime Time = DateTime.UtcNow;

      public DateTime Now() => Time;

      public IEnumerator WaitForSeconds(float seconds) {
        while (!Running) {
          yield return null;
        }
        Time = Time.AddSeconds(seconds);
      }
    }
  }
}
