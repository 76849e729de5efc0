using Google.Maps.Feature;
using Google.Maps.Util;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// Backing store below the bounded cache; Save and Load run asynchronously, so callers must wait
  /// for the result rather than reading it directly.
  /// </summary>
  interface IPersistentCache<T> where T : ITileContent {
    /// <summary>
    /// Attempts to save the given CacheBlock asynchronously.
    /// </summary>
    /// <param name="block">Full CacheBlock to save.</param>
    void Save(CacheBlock<T> block);

    /// <summary>
    /// Attempts to load the CacheBlock with the given parameters asynchronously and calls the
    /// provided WorkQueue.Result when the operation completes, with the loaded block if the operation was
    /// successful, or null otherwise.
    /// </summary>
    /// <param name="blockParameters">Block parameters.</param>
    /// <param name="result">Work queue result to set if the method was successful.</param>
    void Load(CacheBlockParameters blockParameters,
             WorkQueue.Result<CacheBlock<T>> result);

    /// <summary>
    /// Removes old items from the persistent cache;
    /// can only be called when Unity yields.
    /// For a given call to CallCleanup(),
    /// only a single coroutine is started and is immediately returned.
    /// Subsequent calls to CallCleanup() before the returned coroutine:
    /// do not start new coroutines but instead return the
    /// pending coroutine.
    /// </summary>
    System.Collections.IEnumerator CallCleanup();
  }
}
