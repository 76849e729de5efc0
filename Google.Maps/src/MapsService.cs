using System;
using System.Collections;
using System.IO;
using Google.Maps.Coord;
using Google.Maps.Event;
using Google.Maps.Feature;
using Google.Maps.Feature.Style.Attachment;
using Google.Maps.Loading;
using Google.Maps.Logging;
using Google.Maps.TileLoading;
using Google.Maps.Unity;
using Google.Maps.Unity.Attribution;
using Google.Maps.Unity.Intersections;
using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps {
  /// <summary>
  /// The component that starts the SDK. On start-up it joins the tile pipeline (caches, producers,
  /// <see cref="TileManager"/>) to the GameObject creation (<see cref="GameObjectLoader"/>), and
  /// loads map regions made with <see cref="MakeMapLoadRegion"/> into GameObjects under its own
  /// GameObject. Outside play mode it shows a preview of the map.
  /// </summary>
  [ExecuteInEditMode]
  public sealed class MapsService : HotLoadableMonoBehaviour {
    [Tooltip("The API key of the tile requests.")]
    public string ApiKey;

    [Tooltip("The zoom level of the projection, of terrain resolution and of the preview.")]
    public int ZoomLevel = 17;

    [Tooltip("Tags the tile requests with a country; without one they carry the default code.")]
    public CountryProvider CountryProvider;

    [Tooltip("The language of the names of the map features.")]
    public string LanguageCode = "en";

    public MapPreviewOptions MapPreviewOptions = new MapPreviewOptions();

    [Tooltip("Requests modeled structures (3D models) rather than extruded footprints.")]
    public bool EnableModeledStructures = true;

    [Tooltip("Requests political features (countries, administrative areas).")]
    public bool EnablePoliticalFeatures;

    [Tooltip("Requests private roads.")]
    public bool EnablePrivateRoads;

    [Tooltip("Makes GameObjects for intersections of three or more roads (needs the road lattice).")]
    public bool EnableIntersections;

    [Tooltip("Builds a road lattice from the loaded roads (see RoadLattice).")]
    public bool EnableRoadLattice;

    public bool EnableMercatorTiles;

    [Tooltip("Loads terrain tiles and makes Unity Terrains from them.")]
    public bool EnableTerrain;

    public TerrainOptions TerrainOptions = new TerrainOptions();

    [Tooltip("How many tiles may create or destroy GameObjects in the same frames.")]
    public int ObjectCreationFrameBudget = 4;

    [Tooltip("Statically batches the created GameObjects (see WillCreate*Args.StaticBatchingPolicy).")]
    public bool StaticBatching;

    [Tooltip("The lowest sorting order of basemap objects (regions, roads, intersections).")]
    public int MinBasemapSortingOrder = 0;

    [Tooltip("The sorting order above those of basemap objects.")]
    public int MaxBasemapSortingOrder = 1000;

    [Tooltip("The sorting order of objects that are not part of the basemap.")]
    public int NonBasemapSortingOrder = 1000;

    public MetadataOptions MetadataOptions = new MetadataOptions();

    [SerializeField]
    private Events _Events = new Events();

    [Tooltip("The most tile requests sent at once.")]
    public int NetworkPoolSize = 8;

    [Tooltip("The time a tile request is given before it is retried.")]
    public int NetworkTimeoutSeconds = 30;

    [Tooltip("Records usage metrics and sends them to the logging service.")]
    public bool EnableDiagnostics;

    [SerializeField]
    private CacheOptions _CacheOptions = new CacheOptions();

    private const string VectorTileApiHostName = "vectortile.googleapis.com";

    private Projection _Projection;
    private IRequestFactory RequestFactory = new WwwRequestFactory();
    private TileManager TileManager;
    private GameObjectLoader GameObjectLoader;
    private FinalizerRegister<GameObject> FinalizerRegister;
    private IAttribution MapAttribution;
    private IPersistentCache<MapTile> FeatureDiskCache;
    private MetricsSampler MetricsSampler;
    private bool PreviewEditorUpdates;

    /// <summary>
    /// The events raised while the map loads.
    /// </summary>
    public Events Events {
      get { return _Events; }
    }

    /// <summary>
    /// The disk cache settings; read at start-up.
    /// </summary>
    public CacheOptions CacheOptions {
      get { return _CacheOptions.Copy(); }
      set { _CacheOptions = value.Copy(); }
    }

    /// <summary>
    /// Converts between lat/lng and world space once the floating origin is set.
    /// </summary>
    public Projection Projection {
      get { return _Projection ?? (_Projection = new Projection(ZoomLevel)); }
    }

    /// <summary>
    /// The GameObjects made for each loaded tile.
    /// </summary>
    public GameObjectManager GameObjectManager { get; private set; }

    /// <summary>
    /// The roads of the loaded tiles, joined across tiles, when EnableRoadLattice is set.
    /// </summary>
    public RoadLattice RoadLattice { get; private set; }

    /// <summary>
    /// Sets the floating origin, the lat/lng at the world origin. It can be set only once; see
    /// <see cref="MoveFloatingOrigin"/>.
    /// </summary>
    public void InitFloatingOrigin(LatLng latLng) {
      Projection.InitFloatingOrigin(latLng);
    }

    /// <summary>
    /// Moves the floating origin to the given lat/lng, moves what is loaded with it and raises
    /// FloatingOriginEvents.Move. Returns the offset by which the world moved.
    /// </summary>
    public Vector3 MoveFloatingOrigin(LatLng latLng) {
      Vector3 offset = Projection.MoveFloatingOrigin(latLng);
      TileManager.UpdateFloatingOrigin();
      RoadLattice.TranslateOrigin(new Vector2(offset.x, offset.z));
      foreach (Transform child in transform) {
        child.position += offset;
      }
      Events.FloatingOriginEvents.Move.Invoke(new FloatingOriginMoveArgs(offset));
      return offset;
    }

    /// <summary>
    /// Makes an empty region of the map to load; the StyleAttachment on this GameObject, if any,
    /// updates the options of its loads.
    /// </summary>
    public MapLoadRegion MakeMapLoadRegion() {
      return new MapLoadRegion(Projection, TileManager, GetComponent<StyleAttachment>());
    }

    /// <summary>
    /// Unloads the tiles, with their GameObjects, that have not been used for the given time.
    /// </summary>
    public void UnloadUnused(TimeSpan unusedTime) {
      TileManager.UnloadUnused(unusedTime);
    }

    /// <summary>
    /// Outside play mode, destroys the preview and loads it again with the current settings and
    /// styles.
    /// </summary>
    public void RefreshEditTimePreview() {
      if (Application.isPlaying || !Initialized) {
        return;
      }

      TryShutdown();
      TryStartup();
    }

    [VisibleForTesting]
    internal void SetRequestFactoryForTesting(IRequestFactory requestFactory) {
      RequestFactory = requestFactory;
    }

    protected override void Startup() {
      Projection.Zoom = ZoomLevel;
      var clock = new RealtimeClock(true);
      var requestLogger = new TileRequestLogger();
      // Feature and terrain requests share the pool, so no more than NetworkPoolSize are sent at
      // once.
      var networkSlotPool = new NetworkSlotPool(NetworkPoolSize);
      string cachePath = Path.Combine(
          string.IsNullOrEmpty(_CacheOptions.BasePath)
              ? Application.temporaryCachePath : _CacheOptions.BasePath,
          _CacheOptions.Directory);
      // A zero timeout means none was set.
      TimeSpan? diskTimeout = _CacheOptions.DiskTimeoutSeconds > 0
          ? TimeSpan.FromSeconds(_CacheOptions.DiskTimeoutSeconds) : (TimeSpan?)null;

      var featureUrlBuilder = new FeatureTileUrlBuilder();
      FeatureDiskCache = new DiskCache<MapTile>(cachePath, _CacheOptions.MaxDiskBytes, featureUrlBuilder);
      var featureCache = new TileCache<MapTile>(
          MakeTileProducer(featureUrlBuilder, networkSlotPool, requestLogger, clock),
          new FeatureTileDecoder(Projection, EnableRoadLattice, EnableIntersections),
          FeatureDiskCache, diskTimeout, Projection, requestLogger, clock);

      TileCache<Terrain.TerrainTile> terrainCache = null;
      if (EnableTerrain) {
        var terrainUrlBuilder = new TerrainTileUrlBuilder();
        terrainCache = new TileCache<Terrain.TerrainTile>(
            MakeTileProducer(terrainUrlBuilder, networkSlotPool, requestLogger, clock),
            new TerrainTileDecoder(Projection),
            new DiskCache<Terrain.TerrainTile>(cachePath, _CacheOptions.MaxDiskBytes, terrainUrlBuilder),
            diskTimeout, Projection, requestLogger, clock);
      }

      var tileRequestOptions = new TileRequestOptions(
          EnableModeledStructures, EnablePoliticalFeatures, EnablePrivateRoads, EnableTerrain,
          TerrainUtils.MetersPerPointToMeshResolution(TerrainOptions.TerrainMeshMetersPerPoint, ZoomLevel),
          TerrainOptions.AltitudePrecision, LanguageCode,
          CountryProvider.GetCountryOrDefault(CountryProvider));

      FinalizerRegister = new FinalizerRegister<GameObject>();
      GameObjectManager = new GameObjectManager(FinalizerRegister);
      RoadLattice = new RoadLattice();
      RoadLatticeManager roadLatticeManager =
          EnableRoadLattice ? new RoadLatticeManager(RoadLattice, Events) : null;
      var renderOrderManager = new RenderOrderManager(
          FinalizerRegister, MinBasemapSortingOrder, MaxBasemapSortingOrder, NonBasemapSortingOrder);
      MapAttribution = Attributions.All.CreateAndRegister();

      GameObjectLoader = new GameObjectLoader();
      TileManager = new TileManager(this, clock, tileRequestOptions, featureCache, terrainCache,
          GameObjectLoader, Events, MapAttribution, ObjectCreationFrameBudget);
      GameObjectLoader.Initialize(this, StaticBatching, EnableIntersections, EnableRoadLattice,
          EnableTerrain, EnableMercatorTiles, Events, Projection, GameObjectManager,
          roadLatticeManager, renderOrderManager, FinalizerRegister, MetadataOptions, TileManager);

      if (EnableDiagnostics) {
        Events.MapEvents.LoadStart.AddListener(LogLoadStart);
        Events.MapEvents.Progress.AddListener(LogProgress);
        Events.MapEvents.Loaded.AddListener(LogLoaded);
        // Its Awake reads GameObjectManager, so it is added once that exists.
        MetricsSampler = gameObject.AddComponent<MetricsSampler>();
      }
    }

    protected override void Shutdown() {
      // The objects of the loaded tiles are destroyed now, so that a later start-up does not make
      // them a second time.
      foreach (TileCoord coord in TileManager.GetLoadedAndPartiallyLoadedTiles()) {
        IEnumerator destroy =
            GameObjectLoader.SpreadDestroyGameObjectsForTile(coord, new CoroutineResult<bool>());
        while (destroy.MoveNext()) {
        }
      }
      FinalizerRegister.InvokeAllFinalizers();
      GameObjectLoader.Destroy();
      Attributions.All.Unregister(MapAttribution);

      if (EnableDiagnostics) {
        Events.MapEvents.LoadStart.RemoveListener(LogLoadStart);
        Events.MapEvents.Progress.RemoveListener(LogProgress);
        Events.MapEvents.Loaded.RemoveListener(LogLoaded);
        PreviewUtils.Destroy(MetricsSampler);
      }
    }

    protected override void Enable() {
      TileManager.Enable();
      MapAttribution.IsActive = true;
      AttributionRenderer.AddReference();
      StartCoroutine(FeatureDiskCache.CallCleanup());
      if (EnableDiagnostics) {
        StartCoroutine(LogsService.GetInstance().MaybeStartSendingLogs());
      }
      MaybeLoadPreview();
    }

    protected override void Disable() {
      TileManager.Disable();
      MapAttribution.IsActive = false;
      AttributionRenderer.RemoveReference();
      if (EnableDiagnostics) {
        LogsService.GetInstance().Stop();
      }
      if (PreviewEditorUpdates) {
        UnityEditorProxySingleton.GetInstance().SetEditorUpdateEnabled(false);
        PreviewEditorUpdates = false;
      }
    }

    protected override void Destroy() {
    }

    /// <summary>
    /// The tiles and their GameObjects are made by coroutines, so nothing is left to do per frame.
    /// </summary>
    protected override void FrameUpdate() {
    }

    private ProtoTileProducer MakeTileProducer(IUrlBuilder urlBuilder, NetworkSlotPool networkSlotPool,
        ITileRequestLogger requestLogger, IClock clock) {
      return new ProtoTileProducer(this, VectorTileApiHostName, false, ApiKey ?? string.Empty,
          networkSlotPool, NetworkTimeoutSeconds, urlBuilder, Events.MapEvents, requestLogger,
          RequestFactory, clock);
    }

    /// <summary>
    /// In the editor outside play mode, loads the preview area around its location, with editor
    /// updates on so that the loading coroutines run.
    /// </summary>
    private void MaybeLoadPreview() {
      if (Application.isPlaying || !Application.isEditor || !MapPreviewOptions.Enable) {
        return;
      }

      IUnityEditorProxy editorProxy = UnityEditorProxySingleton.GetInstance();
      if (editorProxy.IsBuildingPlayer()) {
        return;
      }
      editorProxy.SetEditorUpdateEnabled(true);
      PreviewEditorUpdates = true;

      if (!Projection.IsFloatingOriginSet) {
        Projection.InitFloatingOrigin(MapPreviewOptions.Location);
      }
      MakeMapLoadRegion()
          .AddCircle(Projection.FromLatLngToVector3(MapPreviewOptions.Location), MapPreviewOptions.Radius)
          .LoadWithZoom(new GameObjectOptions(), ZoomLevel);
    }

    private void LogLoadStart(MapLoadStartArgs args) {
      ILogsService logsService = LogsService.GetInstance();
      logsService.LogLoadTimeFeatureInformation(EnableTerrain ? TerrainOptions : null, ZoomLevel,
          EnablePoliticalFeatures, EnableRoadLattice, EnableIntersections);
      logsService.LogEventRegistrationCounts(Events);
    }

    /// <summary>
    /// A tile's progress comes once its GameObjects have been made.
    /// </summary>
    private void LogProgress(MapLoadProgressArgs args) {
      LogsService.GetInstance().LogGameObjectCreated();
    }

    private void LogLoaded(MapLoadedArgs args) {
      LogsService.GetInstance().LogFinishedLoading();
    }
  }
}
