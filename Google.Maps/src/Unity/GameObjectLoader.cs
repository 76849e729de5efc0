using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Google.Maps.Coord;
using Google.Maps.Event;
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using Google.Maps.TileLoading;
using Google.Maps.Unity.GameObjectFactory;
using Google.Maps.Unity.Intersections;
using Google.Maps.Terrain;
using Google.Maps.Terrain.Painting;
using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps.Unity
{
  internal partial class GameObjectLoader : IGameObjectLoader
  {
    // Settings set in Initialize().
    private bool GlobalStaticBatchEnabled;
    private bool RoadLatticeEnabled;
    private bool IntersectionsEnabled;
    private bool TerrainEnabled;

    private GameObjectFactories GameObjectFactories;
    private Event.Events Events;
    private MonoBehaviour RootMonoBehaviour;
    public GameObjectManager GameObjectManager;
    public TileLoading.TileManager TileManager;

    private TerrainPaintingManager TerrainPaintingManager;
    private RoadLatticeManager RoadLatticeManager;

    private readonly StaticBatcher StaticBatcher = new StaticBatcher();

    private bool IsSetActiveTilesInUse;
    private readonly HashSet<TileCoord> ActiveTiles = new HashSet<TileCoord>();

    public GameObjectLoader() {}

    /// <summary>
    ///   Initialize the instance.
    /// </summary>
    /// <param name="rootMonoBehaviour">Root monobehaviour</param>
    /// <param name="globalStaticBatchEnabled">Global state of static batching enabled flag
    ///   for this class.</param>
    /// <param name="intersectionsEnabled">Indicates if <see cref="IntersectionComponent" />
    /// generation should be enabled.
    /// </param>
    /// <param name="roadLatticeEnabled">Indicates if <see cref="RoadLattice" />
    /// generation should be enabled.
    /// </param>
    /// <param name="terrainEnabled">Indicates if terrain tile loading should be enabled.
    /// </param>
    /// <param name="events">Events to broadcast during game object creation.</param>
    /// <param name="projection">The projection in use for the coordinate system.
    /// </param>
    /// <param name="gameObjectManager">The GameObject manager in use,</param>
    /// <param name="roadLatticeManager">The RoadLattice manager to use,</param>
    internal void Initialize(
        MonoBehaviour rootMonoBehaviour,
        bool globalStaticBatchEnabled,
        bool intersectionsEnabled,
        bool roadLatticeEnabled,
        bool terrainEnabled,
        bool mercatorTilesEnabled,
        Event.Events events,
        Projection projection,
        GameObjectManager gameObjectManager,
        RoadLatticeManager roadLatticeManager,
        RenderOrderManager renderOrderManager,
        FinalizerRegister<GameObject> finalizerRegister,
        MetadataOptions metadataOptions,
        TileManager tileManager) {

      RootMonoBehaviour = rootMonoBehaviour;
      GlobalStaticBatchEnabled = globalStaticBatchEnabled;
      TerrainEnabled = terrainEnabled;
      IntersectionsEnabled = intersectionsEnabled;
      GameObjectManager = gameObjectManager;
      RoadLatticeManager = roadLatticeManager;
      // The lattice is only used when a manager was supplied, so later calls never reach a null
      // manager.
      RoadLatticeEnabled = RoadLatticeManager != null
          && roadLatticeEnabled;

      GameObjectFactories = new GameObjectFactories(events,
                                                    StaticBatcher,
                                                    renderOrderManager,
                                                    finalizerRegister,
                                                    metadataOptions,
                                                    gameObjectManager);

      Events = events;
      TileManager = tileManager;
      TerrainPaintingManager = new TerrainPaintingManager(Events.TerrainEvents, GameObjectManager);
    }

    public void Destroy() {
      TerrainPaintingManager.Destroy();
    }

    /// <summary>
    /// Coroutine wrapper for spreading the creation of GameObjects over a number of frames.
    /// The given <see cref="MapTile"/> is used to populate the <see cref="GameObject"/>s.
    /// </summary>
    /// <returns>Enumerator for the <see cref="MapTile"/> processing coroutine.</returns>
    /// <param name="mapTile">Tile to parse data from.</param>
    /// <param name="terrainTile">Terrain tile to create the terrain from.</param>
    /// <param name="options">
    ///   The <see cref="GameObjectOptions" /> loading option affecting
    ///   all <see cref="GameObject"/> creation.
    /// </param>
    /// <param name="result">
    ///   The coroutine's out value. Set to null if the coroutine
    ///   completed without throwing an exception.
    /// </param>
    public IEnumerator SpreadCreateGameObjectsForTile(
        MapTile mapTile, Google.Maps.Terrain.TerrainTile terrainTile,
        GameObjectOptions options, CoroutineResult<System.Exception> result) {

      // Note that we're using a ValueWrapper here, not the raw value. This allows us to capture
      // exception handlers which get set up in our subroutines, even if they haven't run yet.
      var tileLoadFinalizer = new ValueWrapper<Action>(() => {});

      try {

        IEnumerator gameObjectEnumerator = GameObjectCreatorEnumeratorForTile(
            mapTile, terrainTile, options, tileLoadFinalizer);

        var batchStopwatch = Stopwatch.StartNew();
        while (true) {

          // Checked at the start of every step so a cancelled load stops between feature
          // creations.
          if (result.AbortIfCancelled()) {
            yield break;
          }

          // Give an inactive tile an extra frame before continuing its creation.
          if (!TileManager.IsActive(mapTile.TileCoord)) {
            // The tile still goes on after this extra frame, so inactive tiles load more slowly
            // but are never skipped.
            yield return null;
          }

          try {
            bool moveNextReturn = gameObjectEnumerator.MoveNext();

            // Only combine meshes after 5ms of GameObject creation or when done creating
            // GameObjects for the tile.
            if (moveNextReturn && batchStopwatch.ElapsedMilliseconds <= 5) {
              continue;
            }

            StaticBatcher.Combine(RootMonoBehaviour.gameObject);

            if(!moveNextReturn) {
              break;
            }

          } catch (System.Exception e) {
            // The exception goes into the result and is not thrown again; the finalizer still runs
            // through finally.
            result.Return(e);
            yield break;
          }

          // Yield so that this coroutine doesn't run over budget.
          yield return null;
          // The timer restarts after each frame so every batch gets its own 5ms budget.
          batchStopwatch.Reset();
          batchStopwatch.Start();
        }

        // Report success in the coroutine result.
        result.Return(null);

      } finally {
        tileLoadFinalizer.Value();
      }
    }

    /// <summary>
    /// After the first call, loaders stop turning on lattices and hidden features for tiles outside
    /// ActiveTiles. Tiles not in the given set are switched off.
    /// </summary>
    public void SetActiveTiles(IEnumerable<TileCoord> activateCoords) {
      IsSetActiveTilesInUse = true;
      var coordsToActivate = new HashSet<TileCoord>(activateCoords);
      foreach(TileCoord loadedCoord in TileManager.GetLoadedAndPartiallyLoadedTiles()) {
        if (coordsToActivate.Contains(loadedCoord)) {
          continue;
        }
        ((IGameObjectManager)GameObjectManager).SetObjectsActive(loadedCoord, false);
        if (RoadLatticeEnabled) {
          RoadLatticeManager.SetRoadLatticeActive(loadedCoord, false);
        }
      }

      ActiveTiles.Clear();
      foreach(TileCoord activateCoord in coordsToActivate) {
        ((IGameObjectManager)GameObjectManager).SetObjectsActive(activateCoord, true);
        if (RoadLatticeEnabled) {
          RoadLatticeManager.SetRoadLatticeActive(activateCoord, true);
        }
        ActiveTiles.Add(activateCoord);
      }
    }

    /// <summary>
    /// Coroutine wrapper for spreading the destruction of GameObjects over a number of frames.
    /// </summary>
    /// <param name="coord">Coordinates of tile to destroy.</param>
    /// <param name="result">
    ///   The coroutine's out value. Set to true once all of the objects of the given
    ///   Coord have been destroyed.
    /// </param>
    public IEnumerator SpreadDestroyGameObjectsForTile(
        TileCoord coord, CoroutineResult<bool> result) {
      // Terrain and lattice are removed at once and not spread over frames.
      if (TerrainEnabled) {
        GameObjectManager.UnloadTerrain(coord);
      }

      if (RoadLatticeEnabled) {
        RoadLatticeManager.RemoveRoadLattice(coord);
      }

      bool incomplete = true;
      while (incomplete) {
        if (result.AbortIfCancelled()) {
          yield break;
        }

        IEnumerable<KeyValuePair<string, GameObject>> gameObjects
            = GameObjectManager.GameObjectsForTile(coord);
        // A null list means the manager has nothing for this tile, so removal ends.
        if (object.ReferenceEquals(gameObjects, null)) {
          break;
        }

        List<KeyValuePair<string, GameObject>> keyValues
            = new List<KeyValuePair<string, GameObject>>(gameObjects);
        // Objects are removed in reverse order of creation.
        keyValues.Reverse();
        Stopwatch stopwatch = Stopwatch.StartNew();
        incomplete = false;
        for (int i = 0; i < keyValues.Count; i++) {
          // Check against i > 0 so that we're guaranteed to make some
          // progress per function call.
          if (i > 0 && stopwatch.ElapsedMilliseconds > 5) {
            incomplete = true;
            break;
          }

          string placeId = keyValues[i].Key;
          GameObject gameObject = keyValues[i].Value;

          if (gameObject == null) {
            // Entries whose object is already destroyed are removed by place ID only.
            GameObjectManager.RemoveByPlaceId(coord, placeId);
            continue;
          }

          // The manager is told before the object is destroyed, so its record is removed while the
          // object still exists.
          GameObjectManager.DidDestroy(gameObject);
          PreviewUtils.Destroy(gameObject);
        }

        yield return null;
      }

      result.Return(true);
    }

    /// <summary>
    /// Paint the given Unity terrain based on the given terrain tile
    /// using the given terrain style.
    /// </summary>
    /// <param name="terrainTile">The terrain tile.</param>
    /// <param name="unityTerrain">The Unity terrain.</param>
    /// <param name="terrainStyle">The style of the terrain.</param>
    /// <param name="tileLoadFinalizer">
    /// A finalizer action to perform — immediately after the completion of this
    /// enumerator.
    /// </param>
    private IEnumerator PaintTerrainTile(Google.Maps.Terrain.TerrainTile terrainTile,
                                         UnityEngine.Terrain unityTerrain,
                                         TerrainStyle terrainStyle,
                                         ValueWrapper<Action> tileLoadFinalizer) {

      // Without terrain layers there is nothing to paint, so we're done.
      if (terrainStyle.TerrainLayers.Length == 0) {
        yield break;
      }

      IEnumerator painterEnumerator = TerrainPaintingManager.PaintTerrain(unityTerrain,
                                                                          terrainTile,
                                                                          terrainStyle,
                                                                          tileLoadFinalizer);
      while (painterEnumerator.MoveNext()) {
        yield return null;
      }

      var didPaintArgs = new DidPaintTerrainArgs(unityTerrain);
      Events.TerrainEvents.DidPaint.Invoke(didPaintArgs);
    }

    private UnityEngine.GameObject CreateTerrainGameObject(
        Google.Maps.Terrain.TerrainTile terrainTile,
        ref TerrainStyle terrainStyle) {

      TileCoord tileCoord = terrainTile.TileCoord;
      GameObject root = RootMonoBehaviour.gameObject;
      string terrainID = string.Format("TERRAIN_{0}", terrainTile.TileCoord);

      // An existing terrain for this tile is unloaded first so the new one replaces it rather than
      // being added twice.
      if (!ShouldCreateGameObjectForPlaceId(terrainID, tileCoord)) {
        GameObjectManager.UnloadTerrain(tileCoord);
      }

      UnityEngine.GameObject tileGameObject
          = GameObjectFactories.Terrain.CreateGameObject(
              terrainTile, tileCoord, ref terrainStyle, root);

      GameObjectManager.DidLoad(tileCoord, terrainID, tileGameObject);
      return tileGameObject;
    }

    private Vector3 CalculateModeledStructureTerrainOffset(UnityEngine.Terrain unityTerrain,
                                                           ModeledStructure modeledStructure) {
      // The ModeledStructures in a Tile are sampled with respect to TileSpace:
      // so we have to convert the bounds to World space to find the MinHeight
      // within them.
      float minHeight;
      float maxHeight;
      // Bounds are in tile space and are changed to world space before sampling the terrain.
      Bounds transformedBounds = TransformUtils.TransformBounds(modeledStructure.Shape.BoundingBox,
                                                                RootMonoBehaviour.transform);

      TerrainUtils.GetMinGridCoveringHeightRangeForBounds(transformedBounds,
                                                          unityTerrain,
                                                          out minHeight,
                                                          out maxHeight);

      // Only a vertical offset is applied: the lowest terrain height under the footprint, so the
      // structure sits on the ground.
      return new Vector3(0f, minHeight, 0f);
    }

    private void CalculateExtrudedStructureTerrainAdjustments(UnityEngine.Terrain unityTerrain,
                                                              ExtrudedStructure extrudedStructure,
                                                              out Vector3 offset,
                                                              out float minBaseHeight) {
      // As for modeled structures, the tile-space bounds are changed to world space before
      // sampling the terrain.
      float minHeight;
      float maxHeight;
      Bounds transformedBounds = TransformUtils.TransformBounds(
          extrudedStructure.Shape.BoundingBox, RootMonoBehaviour.transform);

      TerrainUtils.GetMinGridCoveringHeightRangeForBounds(transformedBounds,
                                                          unityTerrain,
                                                          out minHeight,
                                                          out maxHeight);

      // The building stands on the lowest ground under its footprint, and its base is made at
      // least as tall as the slope, so the base never sinks below the highest ground.
      offset = new Vector3(0f, minHeight, 0f);
      minBaseHeight = maxHeight - minHeight;
    }

    /// <summary>
    /// Coroutine which spreads GameObject creation over several frames, yielding on
    /// frame boundaries to maintain a consistent framerate.  Yields null until
    /// all GameObjects are created.
    /// </summary>
    /// <returns>The GameObject creation coroutine enumerator.</returns>
    /// <param name="mapTile">The data to create from.</param>
    /// <param name="terrainTile">The terrain data to create from.</param>
    /// <param name="options">Options used to create everything.</param>
    /// <param name="tileLoadFinalizer">
    ///   Result.Return in a finally block to ensure this value is set.
    /// </param>
    private IEnumerator GameObjectCreatorEnumeratorForTile(
        MapTile mapTile, Google.Maps.Terrain.TerrainTile terrainTile,
        GameObjectOptions options, ValueWrapper<Action> tileLoadFinalizer) {
      GameObject root = RootMonoBehaviour.gameObject;
      GameObject parent = root;

      TerrainStyle terrainStyle = options.TerrainStyle;

      UnityEngine.Terrain unityTerrain = null;
      UnityEngine.GameObject terrainGameObject = null;
      if (TerrainEnabled && terrainTile != null) {
        terrainGameObject = CreateTerrainGameObject(terrainTile, ref terrainStyle);
        unityTerrain = terrainGameObject.GetComponent<UnityEngine.Terrain>();
        // The terrain stays hidden until its neighbours have loaded and it has been painted; the
        // yield spreads its cost over a frame.
        terrainGameObject.SetActive(false);
        yield return null;
      }

      var hiddenFeatures = new List<GameObject>();

      foreach (ExtrudedStructure extrudedStructure in mapTile.ExtrudedStructures) {

        if (!ShouldCreateGameObjectForFeature(extrudedStructure, mapTile.TileCoord)) {
          continue;
        }

        Vector3 offset = Vector3.zero;
        float minBaseHeight = 0;
        if (TerrainEnabled && unityTerrain != null) {
          CalculateExtrudedStructureTerrainAdjustments(unityTerrain,
                                                       extrudedStructure,
                                                       out offset, out minBaseHeight);
        }

        var go = GameObjectFactories.ExtrudedStructure.CreateGameObject(
            extrudedStructure, options.ExtrudedStructureStyle, GlobalStaticBatchEnabled,
            offset, minBaseHeight, root, parent, mapTile);

        if (go != null) {
          GameObjectManager.DidLoad(mapTile.TileCoord, extrudedStructure.Metadata.PlaceId, go);

          // With terrain enabled, buildings stay hidden until the terrain under them is shown, so
          // they do not appear floating.
          if (TerrainEnabled && go != null) {
            hiddenFeatures.Add(go);
            go.SetActive(false);
          }
        }

        yield return null;
      }

      foreach (ModeledStructure modelledStructure in mapTile.ModeledStructures) {

        if (!ShouldCreateGameObjectForFeature(modelledStructure, mapTile.TileCoord)) {
          continue;
        }

        Vector3 offset = Vector3.zero;
        if (TerrainEnabled && unityTerrain != null) {
          offset = CalculateModeledStructureTerrainOffset(unityTerrain, modelledStructure);
        }

        var go = GameObjectFactories.ModeledStructure.CreateGameObject(
            modelledStructure, options.ModeledStructureStyle, GlobalStaticBatchEnabled,
            offset, root, parent);

        if (go != null) {
          GameObjectManager.DidLoad(mapTile.TileCoord, modelledStructure.Metadata.PlaceId, go);

          if (TerrainEnabled && go != null) {
            hiddenFeatures.Add(go);
            go.SetActive(false);
          }
        }

        yield return null;
      }

      foreach (Region region in mapTile.Regions) {

        if (!ShouldCreateGameObjectForFeature(region, mapTile.TileCoord)) {
          continue;
        }

        var go = GameObjectFactories.Region.CreateGameObject(region, options.RegionStyle,
                                                             GlobalStaticBatchEnabled,
                                                             root, parent);

        if (go != null) {
          GameObjectManager.DidLoad(mapTile.TileCoord, region.Metadata.PlaceId, go);
        }

        yield return null;
      }

      foreach (AreaWater areaWater in mapTile.AreaWater) {
        if (!ShouldCreateGameObjectForFeature(areaWater, mapTile.TileCoord)) {
          continue;
        }

        var go = GameObjectFactories.AreaWater.CreateGameObject(areaWater, options.AreaWaterStyle,
                                                                GlobalStaticBatchEnabled,
                                                                root, parent);

        if (go != null) {
          GameObjectManager.DidLoad(mapTile.TileCoord, areaWater.Metadata.PlaceId, go);
        }

        yield return null;
      }

      foreach (LineWater lineWater in mapTile.LineWater) {
        if (!ShouldCreateGameObjectForFeature(lineWater, mapTile.TileCoord)) {
          continue;
        }

        var go = GameObjectFactories.LineWater.CreateGameObject(lineWater, options.LineWaterStyle,
                                                                GlobalStaticBatchEnabled,
                                                                root, parent);

        if (go != null) {
          GameObjectManager.DidLoad(mapTile.TileCoord, lineWater.Metadata.PlaceId, go);
        }

        yield return null;
      }

      foreach (Segment segment in mapTile.Segments) {

        if (!ShouldCreateGameObjectForFeature(segment, mapTile.TileCoord)) {
          continue;
        }

        var go = GameObjectFactories.Segment.CreateGameObject(segment, options.SegmentStyle,
                                                              GlobalStaticBatchEnabled,
                                                              root, parent);

        if (go != null) {
          GameObjectManager.DidLoad(mapTile.TileCoord, segment.Metadata.PlaceId, go);
        }

        yield return null;
      }

      if(IntersectionsEnabled) {

        // Rather than including a More LINQ dependency, we just copy the nodes first,
        // since our inner loop logic could be modifying the node list:
        var nodes = new List<RoadLatticeNode>(mapTile.RoadLattice.Nodes);
        foreach(RoadLatticeNode node in nodes) {

          // Copy the list of neighbors here, because our logic could actually
          // modify our node graph as part of its operation, and the neighbors
          // list will also automatically change.
          var neighbours = new List<RoadLatticeNode>(node.Neighbors);

          // Nodes with fewer than three neighbours are ordinary road points and get no
          // intersection.
          if (neighbours.Count < 3) {
            continue;
          }

          Intersection intersection = Intersection.FromRootNode(node);
          var feature = new IntersectionFeature(mapTile.TileCoord, intersection);

          if (!ShouldCreateGameObjectForFeature(feature, mapTile.TileCoord)) {
            continue;
          }

          var go = GameObjectFactories.Intersection.CreateGameObject(feature, options.SegmentStyle,
                                                                    GlobalStaticBatchEnabled,
                                                                    root, parent,
                                                                    mapTile.RoadLattice);
          if (go != null) {
            GameObjectManager.DidLoad(mapTile.TileCoord,
                                      feature.MapFeatureMetadata.PlaceId, go);
          }

          yield return null;
        }
      }

      // The lattice is registered only after all intersections have added their nodes to it.
      if (RoadLatticeEnabled) {
        RoadLatticeManager.AddRoadLattice(mapTile.TileCoord, mapTile.RoadLattice);
        if (!IsSetActiveTilesInUse || ActiveTiles.Contains(mapTile.TileCoord)) {
          RoadLatticeManager.SetRoadLatticeActive(mapTile.TileCoord, true);
        }
      }

      // GeometryLoaded lets other tiles that depend on this one for terrain go ahead.
      TileManager.SetGameObjectLoadingStage(mapTile.TileCoord,
                                            TileState.GameObjectLoadingStageEnum.GeometryLoaded);

      if (TerrainEnabled && terrainGameObject != null) {
        // Waiting only happens when SetActiveTiles has never been called. The tile is stalled so
        // the wait is not seen as stuck loading.
        if (!IsSetActiveTilesInUse) {
          TileManager.Stall(mapTile.TileCoord);
          // Terrain dependencies that never reach GeometryLoaded keep this loop waiting every
          // frame.
          while (!DependenciesFulfilled(mapTile.TileCoord)) {
            yield return null;
          }
          TileManager.Unstall(mapTile.TileCoord);
          yield return null;
        }

        if (terrainGameObject != null) {
          terrainGameObject.SetActive(true);
          var terrainPaintEnumerator = PaintTerrainTile(terrainTile,
                                                        unityTerrain,
                                                        terrainStyle,
                                                        tileLoadFinalizer);
          while (terrainPaintEnumerator.MoveNext()) {
            yield return null;
          }
        }
      }

      // Hidden features stay hidden for tiles outside the active set; SetActiveTiles is left to
      // show them.
      if (!IsSetActiveTilesInUse || ActiveTiles.Contains(mapTile.TileCoord)) {
        foreach (GameObject feature in hiddenFeatures) {
          // A hidden object may have been destroyed while loading went on, so nulls are skipped.
          if (feature != null) {
            feature.SetActive(true);
          }
        }
      }
      TileManager.SetGameObjectLoadingStage(mapTile.TileCoord,
                                            TileState.GameObjectLoadingStageEnum.Done);
    }

    private bool DependenciesFulfilled(TileCoord coord) {
      foreach (TileCoord dependencyCoord in GetTerrainDependencies(coord)) {
        if (!TileManager.HasReachedStage(
            dependencyCoord, TileState.GameObjectLoadingStageEnum.GeometryLoaded)) {
            return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Get the terrain dependencies for the given tile. This function
    /// provides the set of tiles whose terrains must load before attempting
    /// the creation of the terrain for the given tile.
    /// </summary>
    /// <returns>The terrain dependencies for the given tile.</returns>
    /// <param name="coord">The tile.</param>
    public IEnumerable<TileCoord> GetTerrainDependencies(TileCoord coord) {
      return TerrainPaintingManager.GetTerrainDependencies(coord);
    }

    /// <summary>
    ///   Returns true if it is safe to create a GameObject for the given MapFeature, false if
    ///   the given feature has already been loaded.
    /// </summary>
    /// <returns><c>true</c> to create, <c>false</c> otherwise.</returns>
    /// <param name="mapFeature">The feature to check for creation</param>
    /// <param name="tileCoord">The tile from which the feature was loaded</param>
    private bool ShouldCreateGameObjectForFeature(MapFeature mapFeature, TileCoord tileCoord) {
      return ShouldCreateGameObjectForPlaceId(mapFeature.MapFeatureMetadata.PlaceId, tileCoord);
    }

    /// <summary>
    /// The terrain uses a made-up ID, "TERRAIN_" plus the tile coordinate, through this same check.
    /// </summary>
    private bool ShouldCreateGameObjectForPlaceId(string placeId, TileCoord tileCoord) {
      return !GameObjectManager.IsFeatureLoadedFromTile(placeId, tileCoord);
    }
  }
}
