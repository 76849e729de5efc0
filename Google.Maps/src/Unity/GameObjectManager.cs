using System.Collections.Generic;
using Google.Maps.Coord;
using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps.Unity {
  /// <summary>
  /// Keeps, for each tile, the GameObjects made from its features (by place ID) and the state of
  /// the Unity terrain made for it.
  /// </summary>
  public sealed class GameObjectManager : IGameObjectManager {
    /// <summary>
    /// Finalizers of a GameObject (its meshes, metadata and render order) run when it is destroyed.
    /// </summary>
    private readonly FinalizerRegister<GameObject> FinalizerRegister;

    private readonly Dictionary<TileCoord, Dictionary<string, GameObject>> GameObjectsByTile
        = new Dictionary<TileCoord, Dictionary<string, GameObject>>();

    /// <summary>
    /// The tile and place ID each GameObject was recorded under.
    /// </summary>
    private readonly Dictionary<GameObject, KeyValuePair<TileCoord, string>> Records
        = new Dictionary<GameObject, KeyValuePair<TileCoord, string>>();

    private readonly Dictionary<TileCoord, UnityTerrainState> Terrains
        = new Dictionary<TileCoord, UnityTerrainState>();

    internal GameObjectManager(FinalizerRegister<GameObject> finalizerRegister) {
      FinalizerRegister = finalizerRegister;
    }

    /// <summary>
    /// Records the GameObject made for the given place ID from the given tile.
    /// </summary>
    internal void DidLoad(TileCoord coord, string placeId, GameObject gameObject) {
      Dictionary<string, GameObject> gameObjects;
      if (!GameObjectsByTile.TryGetValue(coord, out gameObjects)) {
        gameObjects = new Dictionary<string, GameObject>();
        GameObjectsByTile[coord] = gameObjects;
      }
      gameObjects[placeId] = gameObject;
      Records[gameObject] = new KeyValuePair<TileCoord, string>(coord, placeId);
    }

    /// <summary>
    /// Whether a GameObject for the given place ID has already been made from the given tile.
    /// </summary>
    internal bool IsFeatureLoadedFromTile(string placeId, TileCoord coord) {
      Dictionary<string, GameObject> gameObjects;
      return GameObjectsByTile.TryGetValue(coord, out gameObjects)
          && gameObjects.ContainsKey(placeId);
    }

    /// <summary>
    /// The place IDs and GameObjects of the given tile, or null when nothing is recorded for it.
    /// </summary>
    internal IEnumerable<KeyValuePair<string, GameObject>> GameObjectsForTile(TileCoord coord) {
      Dictionary<string, GameObject> gameObjects;
      GameObjectsByTile.TryGetValue(coord, out gameObjects);
      return gameObjects;
    }

    /// <summary>
    /// Forgets the record of the given place ID in the given tile; a tile with no records left is
    /// forgotten too.
    /// </summary>
    internal void RemoveByPlaceId(TileCoord coord, string placeId) {
      Dictionary<string, GameObject> gameObjects;
      if (!GameObjectsByTile.TryGetValue(coord, out gameObjects)) {
        return;
      }
      GameObject gameObject;
      if (gameObjects.TryGetValue(placeId, out gameObject)) {
        gameObjects.Remove(placeId);
        Records.Remove(gameObject);
      }
      if (gameObjects.Count == 0) {
        GameObjectsByTile.Remove(coord);
      }
    }

    /// <summary>
    /// Called just before the given GameObject is destroyed: its record is removed and its
    /// finalizers run while it still exists.
    /// </summary>
    internal void DidDestroy(GameObject gameObject) {
      KeyValuePair<TileCoord, string> record;
      if (Records.TryGetValue(gameObject, out record)) {
        RemoveByPlaceId(record.Key, record.Value);
      }
      FinalizerRegister.InvokeFinalizers(gameObject);
    }

    /// <summary>
    /// Records the terrain made for the given tile, with the altitudes it was made from, so later
    /// neighbours can align their edges with it.
    /// </summary>
    internal void RecordNewTerrain(
        TileCoord coord, UnityEngine.Terrain terrain, float[,] altitudes) {
      Terrains[coord] = new UnityTerrainState(terrain, altitudes);
    }

    /// <summary>
    /// Destroys the terrain of the given tile, if there is one, and forgets it.
    /// </summary>
    internal void UnloadTerrain(TileCoord coord) {
      UnityTerrainState terrainState;
      if (!Terrains.TryGetValue(coord, out terrainState)) {
        return;
      }
      Terrains.Remove(coord);
      if (terrainState.Terrain != null) {
        GameObject terrainGameObject = terrainState.Terrain.gameObject;
        DidDestroy(terrainGameObject);
        PreviewUtils.Destroy(terrainGameObject);
      }
    }

    /// <summary>
    /// Changes the given altitudes so that their edges match the terrains already made for the
    /// eight tiles around the given one.
    /// </summary>
    internal void AlignAltitudesWithNeighboringTerrain(TileCoord coord, float[,] altitudes) {
      // Tile rows grow southward, so the top (north) neighbours are in the row above.
      TerrainUtils.AlignAltitudesWithNeighbors(altitudes,
                                               NeighborTerrain(coord, -1, 0),
                                               NeighborTerrain(coord, -1, -1),
                                               NeighborTerrain(coord, 0, -1),
                                               NeighborTerrain(coord, 1, -1),
                                               NeighborTerrain(coord, 1, 0),
                                               NeighborTerrain(coord, 1, 1),
                                               NeighborTerrain(coord, 0, 1),
                                               NeighborTerrain(coord, -1, 1));
    }

    private UnityTerrainState NeighborTerrain(TileCoord coord, int dx, int dy) {
      // Rows beyond the poles do not exist.
      if (coord.Y + dy < 0 || coord.Y + dy > TileCoord.MaxValue(coord.Zoom)) {
        return null;
      }
      UnityTerrainState terrainState;
      Terrains.TryGetValue(new TileCoord(coord.X + dx, coord.Y + dy, coord.Zoom), out terrainState);
      return terrainState;
    }

    /// <inheritdoc/>
    void IGameObjectManager.SetObjectsActive(TileCoord activateCoord, bool state) {
      Dictionary<string, GameObject> gameObjects;
      if (!GameObjectsByTile.TryGetValue(activateCoord, out gameObjects)) {
        return;
      }
      foreach (GameObject gameObject in gameObjects.Values) {
        if (gameObject != null) {
          gameObject.SetActive(state);
        }
      }
    }

    /// <summary>
    /// The number of GameObjects recorded over all tiles.
    /// </summary>
    internal int GetGameObjectCount() {
      return Records.Count;
    }
  }
}
