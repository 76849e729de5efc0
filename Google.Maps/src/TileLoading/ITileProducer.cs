namespace Google.Maps.TileLoading {
  /// <summary>
  /// Interface for an object that can produce a tile.
  /// </summary>
  interface ITileProducer {
    /// <summary>
    /// Produces a tile, calling the given result object when completed.
    /// </summary>
    /// <returns>The tile coroutine.</returns>
    /// <param name="tileParams">The 3D tile to produce.</param>
    /// <param name="versionId">The version id of the tile.</param>
    /// <param name="result">The result object.</param>
    System.Collections.IEnumerator ProduceTile(TileParameters tileParams, string versionId, LoadTileResult result);
  }
}
