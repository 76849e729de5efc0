namespace Google.Maps.TileLoading
{
  using System;
  using System.Collections;
  using Google.Maps.Coord;
  using Google.Maps.Event;
  using Google.Maps.Feature;
  using Google.Maps.Terrain;
  using Google.Maps.Unity;
  using Google.Maps.Unity.Attribution;
  using Google.Maps.Util;
  using UnityEngine;

  /// <summary>
  /// Stores and states for a tile managed by the <see cref="TileManager"/>.
  /// </summary>
  internal sealed class TileState
  {    
    [VisibleForTesting]
    internal enum ActionEnum
    {
      None,
      Load,
      Unload
    }

    internal enum GameObjectLoadingStageEnum
    {
      None,
      GeometryLoaded,
      Done
    }

    [VisibleForTesting]
    internal enum StateEnum
    {
      Idle,
      Run,
      Done
    }

    // Parameter values associated with a given map tile
    private TileParameters TileParameters;
    private GameObjectOptions GameObjectOptions;
    private bool HasDestroyedGameObjects;

    // Tile queueing and memory management
    private bool IsUsed;
    private DateTime LastUsed;

    // Priority token from global priority queue.    
    private TilePriorityQueue.Token PriorityToken;

    // External references
    private TileManager TileManager;
    private TileCache<MapTile> FeatureCache;
    private ITileCache<TerrainTile> TerrainCache;
    private IGameObjectLoader GameObjectLoader;
    private ICoroutineStarter CoroutineStarter;
    private MapFeatureEvents MapFeatureEvents;
    private IClock Clock;
    public GameObjectLoadingStageEnum GameObjectLoadingStage;
    private IAttribution Attribution;

    [VisibleForTesting]
    internal ActionEnum Action;

    [VisibleForTesting]
    internal StateEnum State;
    private bool Enabled;

    /// <summary>
    /// The tile coordinate the tile managed by this instance.
    /// </summary>
    public TileCoord Coord
    {
      get;
      private set;
    }

    public bool IsAtLeastPartiallyLoaded
    {
      get;
      private set;
    }

    internal void Initialize(
        ICoroutineStarter coroutineStarter,
        IClock clock,
        TileCoord coord,
        TileRequestOptions tileRequestOptions,
        GameObjectOptions options,
        TileManager tileManager,
        TileCache<MapTile> featureCache,
        ITileCache<TerrainTile> terrainCache,
        IGameObjectLoader gameObjectLoader,
        MapFeatureEvents mapFeatureEvents,
        IAttribution attribution)
    {
      this.CoroutineStarter = coroutineStarter;
      this.Clock = clock;
      this.Coord = coord;
      this.TileParameters = new TileParameters(coord, tileRequestOptions);
      this.GameObjectOptions = options;
      this.TileManager = tileManager;
      this.FeatureCache = featureCache;
      this.TerrainCache = terrainCache;
      this.GameObjectLoader = gameObjectLoader;
      this.MapFeatureEvents = mapFeatureEvents;
      this.Attribution = attribution;

      // Load must run before Enable, so that when the Run coroutine starts it already sees a
      // pending Load action.
      this.Load();
      this.Enable();
    }

    public void Load()
    {
      this.LastUsed = this.Clock.Now();

      // Lod the tile. If the tile is already loaded, do nothing.
      if ((this.Action == ActionEnum.Load) && !this.HasDestroyedGameObjects)
      {
        return;
      }

      // Run only starts work from Idle, so a finished tile has to be reset for the new action to
      // be picked up.
      if (this.State == StateEnum.Done)
      {
        // Must start the sync process again so this tile state is resumed.
        this.State = StateEnum.Idle;
      }

      this.Action = ActionEnum.Load;
      this.IsAtLeastPartiallyLoaded = false;
      this.TileManager.SetLoadingStatus(this.Coord, true);
      this.TileManager.SetUnloadingStatus(this.Coord, false);
    }

    public void Unload()
    {
      if (this.Action == ActionEnum.Unload)
      {
        return;
      }

      if (this.State == StateEnum.Done)
      {
        // Must start the sync process again so this tile state is resumed.
        this.State = StateEnum.Idle;
      }

      this.Action = ActionEnum.Unload;
      this.IsAtLeastPartiallyLoaded = false;
      this.TileManager.SetUnloadingStatus(this.Coord, true);
      this.TileManager.SetLoadingStatus(this.Coord, false);
    }

    public bool IsUnloading()
    {
      return this.Action == ActionEnum.Unload;
    }

    public bool IsFullyLoaded()
    {
      return this.Action == ActionEnum.Load && this.State == StateEnum.Done;
    }

    /// <summary>
    /// State keeper for this tile. Starts loading or unloading whenever an
    /// action is pending, and removes the tile from the TileManager once it
    /// has been unloaded.
    /// </summary>
    private IEnumerator Run()
    {
      // Run keeps looping after a finished load and only ends once an unload has completed; then
      // the tile removes itself from the manager.
      while (!this.IsUnloading() || this.State != StateEnum.Done)
      {
        // DoLoad and DoUnload watch Action and bail out when it changes; their finally blocks
        // return State to Idle, so the next iteration starts whichever action is pending then.
        if (this.State == StateEnum.Idle && this.Action != ActionEnum.None)
        {
          this.State = TileState.StateEnum.Run;
          if (this.Action == ActionEnum.Load)
          {
            this.CoroutineStarter.StartCoroutine(this.DoLoad());
          }
          else
          {
            this.CoroutineStarter.StartCoroutine(this.DoUnload());
          }
        }
        yield return null;
      }
      this.TileManager.Remove(this);
    }

    /// <summary>
    /// Loads the terrain and feature data.
    /// </summary>
    private IEnumerator DoLoad()
    {
      bool success = false;
      try
      {
        var featureResult = new TileCacheResult<MapTile>();
        this.CoroutineStarter.StartCoroutine(
          this.FeatureCache.LoadTile(this.TileParameters, featureResult));

        TileCacheResult<TerrainTile> terrainResult = null;
        if (this.TileParameters.Options.EnableTerrain)
        {
          terrainResult = new TileCacheResult<TerrainTile>();          
          this.CoroutineStarter.StartCoroutine(
            this.TerrainCache.LoadTile(this.TileParameters, terrainResult));
        }

        while (true)
        {
          // A changed action cancels both cache requests before exiting; the outer finally then
          // resets State to Idle.
          if (this.Action != ActionEnum.Load)
          {
            // Cancel cache loading async.
            yield return featureResult.Cancel();
            if (terrainResult != null)
            {
              yield return terrainResult.Cancel();
            }
            yield break;
          }
          if (featureResult.Done && (terrainResult == null || terrainResult.Done))
          {
            break;
          }
          // Wait until the data has been fetched.
          yield return null;
        }

        // Feature data is required. Without it the Load action is cleared, so Run does not retry
        // it, and an error is raised; the error args are null when there was no exception.
        if (featureResult.Value.Content == null)
        {
          if (this.Action == ActionEnum.Load)
          {
            this.Action = ActionEnum.None;
          }

          MapLoadErrorArgs error = null;
          if (featureResult.Value.Exception != null)
          {
            error = new MapLoadErrorArgs(
              ErrorArgs.DetailedErrorEnum.ClientError,
              featureResult.Value.Exception.ToString());
          }

          this.TileManager.InvokeError(error);
          yield break;
        }

        // Missing terrain is reported, but loading goes on with terrainInfo left null.
        if (terrainResult != null && terrainResult.Value.Content == null)
        {
          MapLoadErrorArgs error = null;
          if (terrainResult.Value.Exception != null)
          {
            error = new MapLoadErrorArgs(
              ErrorArgs.DetailedErrorEnum.ClientError,
              terrainResult.Value.Exception.ToString());
          }

          this.TileManager.InvokeError(error);
        }

        // We have everything we need to proceed. Extract the map features
        // and terrain data from the tiles.
        MapTile mapTile = featureResult.Value.Content;        
        TerrainTile terrainInfo =
          terrainResult == null ? null : terrainResult.Value.Content;

        // Wait until we're allowed to manipulate the scene.
        // This is a crude throttle designed to reduce the CPU impact of loading
        // multiple tiles in parallel.
        if (this.PriorityToken != null)
        {
          Debug.LogWarning("Unreleased priority token in DoLoad()");
          this.PriorityToken.Release();
        }
        // Loads join in front of the queue's mark, while unloads use AddLast, so building scene
        // objects takes precedence over destroying them.
        this.PriorityToken = this.TileManager.GameObjectQueue.Add(this.Coord);
        try
        {
          while (this.Action == ActionEnum.Load && this.PriorityToken != null &&
              !this.PriorityToken.IsActive())
          {
            // Wait until the priority token is active.
            yield return null;
          }

          // Disable can release the token while this loop waits; the null check in the finally
          // block below keeps it from being released twice.
          if (this.Action != ActionEnum.Load || this.PriorityToken == null)
          {
            // If the tile was disabled or changed while waiting its cost has to be
            // subtracted without processing the event.
            yield break;
          }

          // Done with geometry all up to this point
          this.IsAtLeastPartiallyLoaded = true;
          this.HasDestroyedGameObjects = false;
          this.Attribution.AddProviders(mapTile.Providers, this.Coord);
          this.MapFeatureEvents.Load.Invoke(
            new LoadMapChunkArgs(this.Coord, mapTile.GetMapFeatures()));
          var gameObjectResult = new CoroutineResult<Exception>();
          this.CoroutineStarter.StartCoroutine(
            GameObjectLoader.SpreadCreateGameObjectsForTile(
              mapTile,
              terrainInfo,
              this.GameObjectOptions,
              gameObjectResult));

          while (true)
          {
            if (this.Action != ActionEnum.Load)
            {
              yield return gameObjectResult.Cancel();
              yield break;
            }
            if (gameObjectResult.Done)
            {
              break;
            }
            yield return null;
          }

          if (gameObjectResult.Value != null)
          {
            if (this.Action == ActionEnum.Load)
            {
              this.Action = ActionEnum.None;
            }
            this.TileManager.InvokeError(
              new MapLoadErrorArgs(
                ErrorArgs.DetailedErrorEnum.ClientError,
                gameObjectResult.Value.ToString()));
            yield break;
          }
        }
        finally
        {
          if (this.PriorityToken != null)
          {
            this.PriorityToken.Release();
            this.PriorityToken = null;
          }
        }
                
        // Success means the action was still Load at the end; anything else drops State back to
        // Idle so that Run will pick up the new action.
        success = this.Action == ActionEnum.Load;
      }
      finally
      {
        this.State = success ? StateEnum.Done : StateEnum.Idle;
        // Always clears the loading flag, including after cancellation or error.
        this.IsAtLeastPartiallyLoaded = success;
        this.TileManager.SetLoadingStatus(this.Coord, false);
      }
    }

    /// <summary>
    /// Unloads the GameObject for this tile.
    /// </summary>
    private IEnumerator DoUnload()
    {
      bool success = false;

      // Wait until we're allowed to manipulate the scene.
      // This is a crude throttle designed to reduce the CPU impact of loading
      // multiple tiles in parallel.
      if (this.PriorityToken != null)
      {
        Debug.LogWarning("Unreleased priority token in DoUnload()");
        this.PriorityToken.Release();
      }
      this.PriorityToken = this.TileManager.GameObjectQueue.AddLast(this.Coord);
      try
      {
        while (this.Action == ActionEnum.Unload && this.PriorityToken != null &&
            !this.PriorityToken.IsActive())
        {
          // Wait until the priority token is active.
          yield return null;
        }

        if (this.Action != ActionEnum.Unload || this.PriorityToken == null)
        {
          // If the tile was disabled or changed while waiting its cost has to be
          // subtracted without processing the event.
          yield break;
        }

        this.MapFeatureEvents.Unload.Invoke(
            new UnloadMapChunkArgs(this.Coord));

        // Start async destruction, which is optimized to spread the frame drops 
        var destroyResult = new CoroutineResult<bool>();
        this.CoroutineStarter.StartCoroutine(
          this.GameObjectLoader.SpreadDestroyGameObjectsForTile(
            this.Coord,
            destroyResult));

        while (true)
        {
          if (this.Action != ActionEnum.Unload)
          {
            yield return destroyResult.Cancel();
            yield break;
          }
          if (destroyResult.Done)
          {
            break;
          }
          yield return null;
        }

        // Providers are removed only after the objects have been destroyed, so attribution stays
        // in place while they are still visible.
        this.Attribution.RemoveProviders(this.Coord);

        success = this.Action == ActionEnum.Unload;
      }
      finally
      {
        if (this.PriorityToken != null)
        {
          this.PriorityToken.Release();
          this.PriorityToken = null;
        }
        this.State = success ? StateEnum.Done : StateEnum.Idle;
      }
    }

    public void SetDirty()
    {
      this.HasDestroyedGameObjects = true;
    }

    public void SetIsUsed(bool isUsed)
    {
      this.IsUsed = isUsed;
      if (isUsed)
      {
        this.LastUsed = this.Clock.Now();
      }
    }

    public bool HasBeenUsedSince(DateTime cutoff)
    {
      // A tile still in use counts as recent no matter when LastUsed was set.
      return this.IsUsed || this.LastUsed >= cutoff;
    }

    public void Disable()
    {
      // Only a running state is reset. The coroutines already started keep going until they notice
      // the changes.
      if (this.State == StateEnum.Run)
      {
        this.State = StateEnum.Idle;
      }
      if (this.PriorityToken != null)
      {
        this.PriorityToken.Release();
        this.PriorityToken = null;
      }
      this.Enabled = false;
    }

    public void Enable()
    {
      // Guards against starting a second Run coroutine for the same tile.
      if (!this.Enabled)
      {
        this.CoroutineStarter.StartCoroutine(this.Run());
        this.Enabled = true;
      }
    }
  }
}
