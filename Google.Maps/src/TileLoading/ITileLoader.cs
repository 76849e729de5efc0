using System.Collections.Generic;
using Google.Maps.Coord;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// Loads and unloads tiles by coordinate; a new load at another zoom level replaces pending ones
  /// at the old level.
  /// </summary>
  internal interface ITileLoader {
    /// <summary>
    /// Starts loading of the given set of tiles at the given zoom level. This will also automatically
    /// cancel any previous loading requests that are still pending for a different zoom level.
    /// </summary>
    /// <param name="coords">The coords.</param>
    /// <param name="options">The options.</param>
    /// <param name="processDependencies">Set to true to process dependencies.</param>
    void LoadTiles(IEnumerable<TileCoord> coords, GameObjectOptions options, bool processDependencies);
    /// <summary>
    /// Unloads loaded tiles outside the provided tile cover.
    /// </summary>
    /// <param name="coords">The coords.</param>
    /// <param name="zoom">The zoom.</param>
    /// <param name="processDependencies">Set to true to process dependencies.</param>
    void UnloadTilesOutside(IEnumerable<TileCoord> coords, int zoom, bool processDependencies);

    /// <summary>
    /// Ensures the given tile coordinates in the provided set have its GameObjects activated. If a tile
    /// is not yet loaded or has been destroyed, this is a no-op for tile.
    /// </summary>
    /// <param name="coords">The coords.</param>
    void ActivateTileCovering(IEnumerable<TileCoord> coords);
    /// <summary>
    /// Includes tiles that are only partly loaded, so callers should not assume that every returned
    /// tile has all its objects.
    /// </summary>
    IEnumerable<TileCoord> GetLoadedAndPartiallyLoadedTiles();
  }
}
