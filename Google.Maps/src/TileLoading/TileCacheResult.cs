using Google.Maps.Feature;
using Google.Maps.Util;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// The result of <see cref="ITileCache{T}.LoadTile"/>: the tile's content, or the exception
  /// that stopped it from loading.
  /// </summary>
  /// <typeparam name="T">Tile content type.</typeparam>
  internal class TileCacheResult<T> : CoroutineResult<TileCacheResult<T>.Tile>
      where T : ITileContent {
    /// <summary>
    /// A loaded tile. Content is null if the tile could not be loaded; Exception then says why,
    /// if an exception was the cause.
    /// </summary>
    public struct Tile {
      public T Content;
      public System.Exception Exception;
    }
  }
}
