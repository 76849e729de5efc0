using Google.Maps.Feature;
using Google.Maps.Util;
using Google.Maps.Util.Debugging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// A cache of <see cref="CacheBlock"/>s that are stored on the user's computer.
  /// </summary>
  /// <remarks>
  /// This class should only be used for caching stable tile data that won't change unless a new
  /// instance of a Map object is made, such as Satellite images. Caching dynamic feature data
  /// using a <see cref="DiskCache"/> may prevent the client from picking up changes in the data.
  /// </remarks>
  /// <typeparam name="T">The type of the objects in the cache.</typeparam>
  internal sealed class DiskCache<T> : IPersistentCache<T> where T : ITileContent {
    /// <summary>
    /// Gets a queue of work for a <see cref="DiskCache"/> to do entirely in a background thread,
    /// to prevent file seek operations from hanging the Unity UI.
    /// </summary>
    [VisibleForTesting]
    internal static readonly WorkQueue WorkQueue = new WorkQueue();

    /// <summary>
    /// Gets or sets a <c>hash map</c> of all currently pending loads.
    /// </summary>
    private static readonly Dictionary<string, List<WorkQueue.Result<CacheBlock<T>>>> PendingLoadResults = new Dictionary<string, List<WorkQueue.Result<CacheBlock<T>>>>();

    /// <summary>
    /// Gets or sets the base path to the root directory of the on-disk cache.
    /// </summary>
    private readonly string BasePath;

    /// <summary>
    /// Gets or sets the maximum of bytes allowed to store on disk.
    /// </summary>
    private readonly long MaxBytes;

    /// <summary>
    /// Gets a strategy for building local tile cache keys and query urls.
    /// </summary>
    private readonly IUrlBuilder UrlBuilder;

    /// <summary>
    /// Gets the maximum time to leave fetched tiles in the cache.
    /// </summary>
    private readonly TimeSpan MaxAge = TimeSpan.FromDays(28);

    /// <summary>
    /// Gets how often to delete expired entries from the cache.
    /// </summary>
    private readonly float CleanupFrequency = (float)TimeSpan.FromMinutes(1).TotalSeconds;

    /// <summary>
    /// Initializes a new instance of the <see cref="DiskCache{T}"/> class with the specified
    /// directory, maximum capacity and a strategy for building local tile cache keys and query urls.
    /// </summary>
    /// <param name="basePath">The destination directory for the cache.</param>
    /// <param name="maxBytes">The maximum size of the cache, in bytes, or -1 for no limit.</param>
    /// <param name="urlBuilder">Strategy to use for building local cache and query URLs.</param>
    public DiskCache(string basePath, long maxBytes, IUrlBuilder urlBuilder) {
      // maxBytes of -1 disables the size limit, and Cleanup then removes files only by age.
      BasePath = basePath;
      MaxBytes = maxBytes;
      UrlBuilder = urlBuilder;
    }

    /// <inheritdoc cref="IPersistentCache{T}.Load(CacheBlockParameters, WorkQueue.Result{CacheBlock{T}}) "/>
    public void Load(CacheBlockParameters blockParams, WorkQueue.Result<CacheBlock<T>> result) {
      // The file name is the block key, so a block's parameters alone locate its file.
      string cacheKey = UrlBuilder.BuildCacheBlockKey(blockParams);
      string filePath = Path.Combine(BasePath, cacheKey);
      lock(PendingLoadResults) {
       List<WorkQueue.Result<CacheBlock<T>>> pendingResults;
        // A load for this file is already running. This caller just waits for that load's result,
        // and no second read is queued.
        if (PendingLoadResults.TryGetValue(filePath, out pendingResults)) {
          pendingResults.Add(result);
          return;
        }

        pendingResults = new List<WorkQueue.Result<CacheBlock<T>>>();
        pendingResults.Add(result);
        PendingLoadResults[filePath] = pendingResults;
      }

      // The disk read runs on the background WorkQueue. Every path through it ends in
      // SetAllResults, which releases all waiters.
      WorkQueue.Do(() => {
        var fileInfo = new FileInfo(filePath);
        if (!fileInfo.Exists) {
          SetAllResults(filePath, null);
          return;
        }

        try {
          using (FileStream file = fileInfo.OpenRead()) {
            // If the file holds a different type, Deserialize returns null and block.BlockParams
            // throws. The catch below turns that into a null result.
            CacheBlock<T> block = CacheBlock<T>.Deserialize(file);
            // A file whose stored parameters map to a different key is treated as a miss.
            if (cacheKey == UrlBuilder.BuildCacheBlockKey(block.BlockParams)) {
              SetAllResults(filePath, block);
              return;
            }
          }
        } catch (System.Exception) {
          // The file might be corrupt, so don't return an exception.
        }
        SetAllResults(filePath, null);
      });
    }

    /// <summary>
    /// Sets block results for all pending load operations for a file.
    /// </summary>
    /// <param name="filePath">The name of the file.</param>
    /// <param name="block">The block to set.</param>
    private static void SetAllResults(string filePath, CacheBlock<T> block) {
      lock(PendingLoadResults) {
        // Removing the entry afterwards means the next Load for this file reads from disk again.
        List<WorkQueue.Result<CacheBlock<T>>> results = PendingLoadResults[filePath];
        foreach (var result in results) {
          result.SetValue(block);
        }
        PendingLoadResults.Remove(filePath);
      }
    }

    /// <inheritdoc cref="IPersistentCache{T}.Save(CacheBlock{T})"/>
    public void Save(CacheBlock<T> block) {
      // The block is serialized into memory first, so the lock Serialize takes is not held during
      // file IO.
      WorkQueue.Do(() => {
        string cacheKey = UrlBuilder.BuildCacheBlockKey(block.BlockParams);
        string filePath = Path.Combine(BasePath, cacheKey);
        try {
          var stream = new MemoryStream();
          block.Serialize(stream);
          byte[] bytes = stream.ToArray();

          Directory.CreateDirectory(BasePath);
          using (var file = File.Create(filePath)) {
            file.Write(bytes, 0, bytes.Length);
          }
        } catch (System.Exception) {
        }
      });
    }

    /// <inheritdoc cref="IPersistentCache{T}.CallCleanup()"/>
    public IEnumerator CallCleanup() {
      while (true) {
        // Runs forever, at most once per CleanupFrequency (60 s) of real time, so Time.timeScale
        // does not affect it.
        WorkQueue.Do(Cleanup);
        yield return new UnityEngine.WaitForSecondsRealtime(CleanupFrequency);
      }
    }

    /// <summary>
    /// Deletes the oldest entries from the cache to make its total file size no larger than the
    /// specified <see cref="MaxBytes"/>.
    /// </summary>
    [VisibleForTesting]
    internal void Cleanup() {
      DirectoryInfo cacheDir = Directory.CreateDirectory(BasePath);
      long cacheSize = 0;
      var currentTime = DateTime.UtcNow;
      FileInfo[] fileInfo = cacheDir.GetFiles();
      // Sorts newest first, so the size total favours recent files and older ones are deleted once
      // the limit is passed.
      Array.Sort(fileInfo, (FileInfo a, FileInfo b) => b.LastWriteTimeUtc.CompareTo(a.LastWriteTimeUtc));
      foreach (FileInfo fi in fileInfo) {
        cacheSize += fi.Length;
        // With MaxBytes 100 and newest-first sizes 60, 50, 30: 60 is kept, 110 is over so 50 is
        // deleted (back to 60), then 90 is kept.
        bool overLimit = MaxBytes >= 0 && cacheSize > MaxBytes;
        // Files older than MaxAge (28 days) are deleted even when the cache is under the size
        // limit.
        if (overLimit || currentTime - fi.LastWriteTimeUtc > MaxAge) {
          try {
            long length = fi.Length;
            fi.Delete();
            // Subtracted only after a successful delete. An undeletable file still counts, which
            // pushes older files over the limit.
            cacheSize -= length;
          } catch (IOException) {
            // Ignore failure to delete cache file, will retry on next cleanup.
          }
        }
      }
    }
  }
}
