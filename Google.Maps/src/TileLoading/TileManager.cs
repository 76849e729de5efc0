namespace Google.Maps.TileLoading
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Google.Maps.Coord;
  using Google.Maps.Event;
  using Google.Maps.Feature;
  using Google.Maps.Terrain;
  using Google.Maps.Unity;
  using Google.Maps.Unity.Attribution;
  using Google.Maps.Util;

  /// <summary>
  /// Keeps one <see cref="TileState"/> per wanted tile and tells it to load or unload. Tiles take
  /// turns at creating and destroying GameObjects through <see cref="GameObjectQueue"/>. A load
  /// raises <see cref="MapEvents.LoadStart"/> when its first tile starts, Progress as each tile
  /// finishes and Loaded, with the number of errors, when the last one has.
  /// </summary>
  internal sealed class TileManager : ITileLoader
  {
    /// <summary>
    /// The queue through which tiles take turns at manipulating the scene.
    /// </summary>
    public readonly TilePriorityQueue GameObjectQueue;

    private readonly Dictionary<TileCoord, TileState> TileStates = new Dictionary<TileCoord, TileState>();

    // Tiles whose load has been asked for and has not finished.
    private readonly HashSet<TileCoord> LoadingTiles = new HashSet<TileCoord>();

    // Tiles started and errors met since the last time no tile was loading.
    private int LoadTileCount;
    private int LoadErrorCount;

    // True from LoadStart to Loaded.
    private bool LoadRunning;

    // True while LoadTiles starts its tiles: a tile that finishes at once, such as one held in
    // memory, does not end the load before the others have started.
    private bool StartingTiles;

    private readonly ICoroutineStarter CoroutineStarter;
    private readonly IClock Clock;
    private readonly TileRequestOptions TileRequestOptions;
    private readonly TileCache<MapTile> FeatureCache;
    private readonly ITileCache<TerrainTile> TerrainCache;
    private readonly IGameObjectLoader GameObjectLoader;
    private readonly MapEvents MapEvents;
    private readonly MapFeatureEvents MapFeatureEvents;
    private readonly IAttribution Attribution;

    /// <summary>
    /// Initializes a new instance of the <see cref="TileManager"/> class.
    /// </summary>
    /// <param name="coroutineStarter">Runs the coroutines of the tiles.</param>
    /// <param name="clock">Clock for the use times of the tiles.</param>
    /// <param name="tileRequestOptions">The data asked for each tile.</param>
    /// <param name="featureCache">The feature tile cache.</param>
    /// <param name="terrainCache">The terrain tile cache; unused, and may be null, unless the
    /// request options enable terrain.</param>
    /// <param name="gameObjectLoader">Creates and destroys the GameObjects of the tiles.</param>
    /// <param name="events">The events of map loads and of the tiles' map features.</param>
    /// <param name="attribution">Collects the data providers of the loaded tiles.</param>
    /// <param name="maxActiveTiles">How many tiles may create or destroy GameObjects at once.</param>
    public TileManager(
        ICoroutineStarter coroutineStarter,
        IClock clock,
        TileRequestOptions tileRequestOptions,
        TileCache<MapTile> featureCache,
        ITileCache<TerrainTile> terrainCache,
        IGameObjectLoader gameObjectLoader,
        Events events,
        IAttribution attribution,
        int maxActiveTiles)
    {
      this.CoroutineStarter = coroutineStarter;
      this.Clock = clock;
      this.TileRequestOptions = tileRequestOptions;
      this.FeatureCache = featureCache;
      this.TerrainCache = terrainCache;
      this.GameObjectLoader = gameObjectLoader;
      this.MapEvents = events.MapEvents;
      this.MapFeatureEvents = events.MapFeatureEvents;
      this.Attribution = attribution;
      this.GameObjectQueue = new TilePriorityQueue(maxActiveTiles);
    }

    /// <inheritdoc />
    public void LoadTiles(IEnumerable<TileCoord> coords, GameObjectOptions options, bool processDependencies)
    {
      HashSet<TileCoord> wanted = this.WithDependencies(coords, processDependencies);

      // The tiles of this load go in front of those already waiting for the queue.
      this.GameObjectQueue.MarkPriorityTail();
      this.StartingTiles = true;
      foreach (TileCoord coord in wanted)
      {
        TileState state;
        if (this.TileStates.TryGetValue(coord, out state))
        {
          state.Load();
          TilePriorityQueue.Token token = this.GameObjectQueue.Get(coord);
          if (token != null)
          {
            token.Prioritize();
          }
          continue;
        }
        state = new TileState();
        this.TileStates.Add(coord, state);
        state.Initialize(
            this.CoroutineStarter, this.Clock, coord, this.TileRequestOptions, options, this,
            this.FeatureCache, this.TerrainCache, this.GameObjectLoader, this.MapFeatureEvents,
            this.Attribution);
      }
      this.StartingTiles = false;
      this.MaybeInvokeLoaded();

      // Loads still pending at a zoom level this load does not use are given up.
      var zooms = new HashSet<int>(wanted.Select(coord => coord.Zoom));
      foreach (TileCoord coord in this.LoadingTiles.ToList())
      {
        if (!zooms.Contains(coord.Zoom))
        {
          this.TileStates[coord].Unload();
        }
      }
    }

    /// <inheritdoc />
    public void UnloadTilesOutside(IEnumerable<TileCoord> coords, int zoom, bool processDependencies)
    {
      HashSet<TileCoord> cover = this.WithDependencies(coords, processDependencies);
      foreach (TileState state in this.TileStates.Values.ToList())
      {
        // A finer tile is inside when its ancestor at the cover's zoom is, a coarser one when it
        // is the ancestor of a tile of the cover.
        TileCoord coord = state.Coord;
        bool inside = coord.Zoom >= zoom
            ? cover.Contains(coord.AncestorAtZoom(zoom))
            : cover.Any(coverCoord => coord.IsAncestorOf(coverCoord));
        if (!inside)
        {
          state.Unload();
        }
      }
    }

    /// <inheritdoc />
    public void ActivateTileCovering(IEnumerable<TileCoord> coords)
    {
      var covering = new HashSet<TileCoord>(coords);
      foreach (TileState state in this.TileStates.Values)
      {
        state.SetIsUsed(covering.Contains(state.Coord));
      }
      covering.IntersectWith(this.GetLoadedAndPartiallyLoadedTiles());
      this.GameObjectLoader.SetActiveTiles(covering);
      this.Attribution.SetVisibleProvidersFromCoords(covering.ToList());
    }

    /// <inheritdoc />
    public IEnumerable<TileCoord> GetLoadedAndPartiallyLoadedTiles()
    {
      return this.TileStates.Values
          .Where(state => state.IsAtLeastPartiallyLoaded)
          .Select(state => state.Coord)
          .ToList();
    }

    /// <summary>
    /// Unloads the tiles that have not been used for the given time.
    /// </summary>
    public void UnloadUnused(TimeSpan unusedTime)
    {
      DateTime cutoff = this.Clock.Now() - unusedTime;
      foreach (TileState state in this.TileStates.Values.ToList())
      {
        if (!state.HasBeenUsedSince(cutoff))
        {
          state.Unload();
        }
      }
    }

    /// <summary>
    /// Restarts the tiles after <see cref="Disable"/>.
    /// </summary>
    public void Enable()
    {
      foreach (TileState state in this.TileStates.Values)
      {
        state.Enable();
      }
    }

    /// <summary>
    /// Stops the tiles, for when their coroutines have been stopped.
    /// </summary>
    public void Disable()
    {
      foreach (TileState state in this.TileStates.Values)
      {
        state.Disable();
      }
    }

    /// <summary>
    /// Moves the cached tile content to the projection's floating origin.
    /// </summary>
    public void UpdateFloatingOrigin()
    {
      this.FeatureCache.UpdateFloatingOrigin();
      if (this.TerrainCache != null)
      {
        this.TerrainCache.UpdateFloatingOrigin();
      }
    }

    /// <summary>
    /// Returns true if the tile may manipulate the scene now.
    /// </summary>
    public bool IsActive(TileCoord coord)
    {
      return this.GameObjectQueue.IsActive(coord);
    }

    /// <summary>
    /// Gives the tile's turn at the scene to the next tile while it waits.
    /// </summary>
    public void Stall(TileCoord coord)
    {
      this.GameObjectQueue.Stall(coord);
    }

    /// <summary>
    /// Lets a stalled tile wait for its turn again.
    /// </summary>
    public void Unstall(TileCoord coord)
    {
      this.GameObjectQueue.Unstall(coord);
    }

    internal void SetGameObjectLoadingStage(TileCoord coord, TileState.GameObjectLoadingStageEnum stage)
    {
      TileState state;
      if (this.TileStates.TryGetValue(coord, out state))
      {
        state.GameObjectLoadingStage = stage;
      }
    }

    /// <summary>
    /// Returns true if the tile has reached the stage, or is not loading and so will not.
    /// </summary>
    internal bool HasReachedStage(TileCoord coord, TileState.GameObjectLoadingStageEnum stage)
    {
      return !this.LoadingTiles.Contains(coord) || this.TileStates[coord].GameObjectLoadingStage >= stage;
    }

    internal void SetLoadingStatus(TileCoord coord, bool loading)
    {
      if (loading)
      {
        if (!this.LoadRunning)
        {
          this.LoadRunning = true;
          this.LoadTileCount = 0;
          this.LoadErrorCount = 0;
          this.MapEvents.LoadStart.Invoke(new MapLoadStartArgs());
        }
        if (this.LoadingTiles.Add(coord))
        {
          this.LoadTileCount++;
          this.TileStates[coord].GameObjectLoadingStage = TileState.GameObjectLoadingStageEnum.None;
        }
        return;
      }

      if (!this.LoadingTiles.Remove(coord))
      {
        return;
      }
      float progress = (this.LoadTileCount - this.LoadingTiles.Count) / (float)this.LoadTileCount;
      this.MapEvents.Progress.Invoke(new MapLoadProgressArgs(progress, new[] { coord }));
      this.MaybeInvokeLoaded();
    }

    private void MaybeInvokeLoaded()
    {
      if (this.LoadRunning && !this.StartingTiles && this.LoadingTiles.Count == 0)
      {
        this.LoadRunning = false;
        this.MapEvents.Loaded.Invoke(new MapLoadedArgs(this.LoadErrorCount));
      }
    }

    /// <summary>
    /// Unloads are not part of the progress of a load, so there is nothing to count; an unload
    /// ends the tile's load through <see cref="SetLoadingStatus"/>.
    /// </summary>
    internal void SetUnloadingStatus(TileCoord coord, bool unloading)
    {
    }

    /// <summary>
    /// Forgets a tile that has finished unloading.
    /// </summary>
    internal void Remove(TileState tileState)
    {
      TileState state;
      if (this.TileStates.TryGetValue(tileState.Coord, out state) && state == tileState)
      {
        this.TileStates.Remove(tileState.Coord);
      }
    }

    /// <summary>
    /// Counts an error of the current load and reports it; null means that it has already been
    /// reported.
    /// </summary>
    internal void InvokeError(MapLoadErrorArgs args)
    {
      this.LoadErrorCount++;
      if (args != null)
      {
        this.MapEvents.InvokeLoadError(args);
      }
    }

    /// <summary>
    /// Adds the tiles whose terrain joins that of the given tiles, when asked to and terrain is
    /// on, since these load and unload together.
    /// </summary>
    private HashSet<TileCoord> WithDependencies(IEnumerable<TileCoord> coords, bool processDependencies)
    {
      var result = new HashSet<TileCoord>(coords);
      if (processDependencies && this.TileRequestOptions.EnableTerrain)
      {
        foreach (TileCoord coord in result.ToList())
        {
          result.UnionWith(this.GameObjectLoader.GetTerrainDependencies(coord));
        }
      }
      return result;
    }
  }
}
