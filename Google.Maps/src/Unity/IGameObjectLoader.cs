using System.Collections.Generic;
using Google.Maps.Coord;
using Google.Maps.Feature;
using Google.Maps.Terrain;
using Google.Maps.Util;

namespace Google.Maps.Unity {
  /// <summary>
  /// Creation and destruction are spread over frames as coroutines, and outcomes are reported
  /// through the result object.
  /// </summary>
  interface IGameObjectLoader {
    /// <summary>
    /// Signals to destroy the GameObjects of all tiles that are NOT adjacent to
    /// the given target tile.
    /// </summary>
    /// <param name="activateCoords">A tile cover.</param>
    void SetActiveTiles(IEnumerable<TileCoord> activateCoords);

    /// <summary>
    /// Creates GameObjects of the given tiles, return the tile coordinates
    /// of the actual loaded tiles as a result.
    /// </summary>
    System.Collections.IEnumerator SpreadCreateGameObjectsForTile(MapTile mapTile,
      TerrainTile terrainTile,
      GameObjectOptions options,
      CoroutineResult<System.Exception> result);

    /// <summary>
    /// Destroys all GameObjects of the given tile.
    /// </summary>
    System.Collections.IEnumerator SpreadDestroyGameObjectsForTile(TileCoord coord, CoroutineResult<bool> result);

    /// <summary>
    /// Computes the tile coordinates of the terrain tiles that our map tiles share terrain with. These should
    /// be loaded at the same time as coord and unloaded together too.
    /// </summary>
    /// <param name="coord">The tile whose dependencies we want to find.</param>
    /// <returns>Set out what tiles we need to load before this tile.</returns>
    IEnumerable<TileCoord> GetTerrainDependencies(TileCoord coord);
  }
}
