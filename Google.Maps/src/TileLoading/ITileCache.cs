using Google.Maps.Feature;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// Interface for a tile cache that can look up a tile and start a process to load it if not found.
  /// </summary>
  /// <typeparam name="T">Tile content type.</typeparam>
  interface ITileCache<T> where T : ITileContent {
    /// <summary>
    /// Loads a tile by first checking if it is in the bounded cache, retrieve it via
    /// LoadInternalChecked from persistent storage, or download it via LoadExternalChecked from the
    /// Backend.
    /// </summary>
    /// <returns>The tile coroutine.</returns>
    /// <param name="tileParams">Tile parameters.</param>
    /// <param name="result">Tile cache result.</param>
    System.Collections.IEnumerator LoadTile(TileParameters tileParams, TileCacheResult<T> result);

    /// <summary>
    /// Updates the floating origin representation of all objects in the cache.
    /// </summary>
    void UpdateFloatingOrigin();
  }
}
