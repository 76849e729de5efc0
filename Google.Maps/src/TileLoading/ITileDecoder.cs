using Google.Maps.Feature;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// Interface for a tile decoder that can decode the raw data,
  /// according to the tile parameters, into a transaction.
  /// </summary>
  /// <typeparam name="T">The tile content type being created.</typeparam>
  interface ITileDecoder<T> where T : ITileContent {
    /// <summary>
    /// Decoded features go into the transaction rather than into the block itself, so a block is
    /// filled as one unit per tile.
    /// </summary>
    void DecodeIntoTransaction(
        TileParameters tileParams, CacheBlock<T>.Transaction transaction, byte[] data);
  }
}
