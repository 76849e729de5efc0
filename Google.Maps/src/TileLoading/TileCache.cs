using Google.Maps.Coord;
using Google.Maps.Feature;
using Google.Maps.Logging;
using Google.Maps.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// A tile cache that looks a tile up in a bounded set of <see cref="CacheBlock{T}"/>s in memory,
  /// then in the persistent cache, and otherwise has the tile producer fetch it. Fetched data is
  /// decoded into the tile's entry, and committing the entry saves its block to the persistent
  /// cache.
  /// </summary>
  /// <typeparam name="T">Tile content type.</typeparam>
  internal sealed class TileCache<T> : ITileCache<T> where T : ITileContent {
    /// <summary>
    /// The number of blocks kept in memory; the least recently used block is dropped first.
    /// </summary>
    private const int MaxMemoryBlocks = 256;

    private readonly ITileProducer Producer;
    private readonly ITileDecoder<T> Decoder;
    private readonly TimeSpan? DiskTimeout;
    private readonly Projection Projection;
    private readonly ITileRequestLogger RequestLogger;
    private readonly IClock Clock;

    /// <summary>
    /// The persistent cache, or null when there is none or it has been too slow.
    /// </summary>
    private IPersistentCache<T> PersistentCache;

    /// <summary>
    /// Blocks in memory, most recently used first.
    /// </summary>
    private readonly LinkedList<CacheBlock<T>> MemoryBlocks = new LinkedList<CacheBlock<T>>();

    private readonly Dictionary<CacheBlockParameters, LinkedListNode<CacheBlock<T>>> MemoryIndex =
        new Dictionary<CacheBlockParameters, LinkedListNode<CacheBlock<T>>>();

    /// <summary>
    /// Initializes a new instance of the <see cref="TileCache{T}"/> class.
    /// </summary>
    /// <param name="producer">Fetches tiles that no cache holds, or whose data has expired.</param>
    /// <param name="decoder">Decodes fetched or cached data into tile content.</param>
    /// <param name="persistentCache">The persistent cache, or null for none.</param>
    /// <param name="diskTimeout">The longest wait for the persistent cache, or null to wait as
    /// long as it takes; a slower read stops the use of the persistent cache.</param>
    /// <param name="projection">The projection whose floating origin the content follows.</param>
    /// <param name="requestLogger">Told about tiles loaded from the persistent cache.</param>
    /// <param name="clock">Clock for expiry times.</param>
    public TileCache(ITileProducer producer, ITileDecoder<T> decoder,
        IPersistentCache<T> persistentCache, TimeSpan? diskTimeout, Projection projection,
        ITileRequestLogger requestLogger, IClock clock) {
      Producer = producer;
      Decoder = decoder;
      PersistentCache = persistentCache;
      DiskTimeout = diskTimeout;
      Projection = projection;
      RequestLogger = requestLogger;
      Clock = clock;
    }

    /// <inheritdoc cref="ITileCache{T}.LoadTile(TileParameters, TileCacheResult{T})"/>
    public IEnumerator LoadTile(TileParameters tileParams, TileCacheResult<T> result) {
      // Each tile has a block of its own.
      var blockParams = new CacheBlockParameters(tileParams, 1, 1);
      CacheBlock<T> block = GetMemoryBlock(blockParams);
      bool fromDisk = false;
      if (block == null) {
        if (PersistentCache != null) {
          var diskResult = new WorkQueue.Result<CacheBlock<T>>(DiskTimeout);
          PersistentCache.Load(blockParams, diskResult);
          yield return diskResult;
          if (result.AbortIfCancelled()) {
            yield break;
          }
          if (diskResult.TimedOut) {
            PersistentCache = null;
          }
          block = diskResult.Value;
          fromDisk = block != null;
        }
        block = AddMemoryBlock(block ?? new CacheBlock<T>(blockParams));
      }

      CacheBlock<T>.Transaction transaction = block.NewTransaction(
          tileParams.Coord.X - blockParams.TopLeft.Coord.X,
          tileParams.Coord.Y - blockParams.TopLeft.Coord.Y);

      // Data that is missing or has expired is fetched, passing the version id of the data held
      // so that the server can answer that it is unchanged.
      byte[] data = null;
      if (transaction.Serialized == null || transaction.Expiry <= Clock.Now()) {
        var tileResult = new LoadTileResult(result);
        yield return Producer.ProduceTile(tileParams, transaction.VersionId, tileResult);
        if (result.AbortIfCancelled()) {
          yield break;
        }
        // The producer has already reported the error.
        if (tileResult.IsError()) {
          result.Return(new TileCacheResult<T>.Tile());
          yield break;
        }
        data = tileResult.Value.TileProto;
        // Without a time to live the data stays until the persistent cache drops it.
        transaction.Expiry = tileResult.Value.Ttl.HasValue
            ? Clock.Now() + tileResult.Value.Ttl.Value
            : DateTime.MaxValue;
      } else if (fromDisk) {
        RequestLogger.LogLoadedTileFromDiskCache();
      }

      try {
        Decoder.DecodeIntoTransaction(tileParams, transaction, data);
      } catch (System.Exception e) {
        result.Return(new TileCacheResult<T>.Tile { Exception = e });
        yield break;
      }
      transaction.Commit(PersistentCache);
      result.Return(new TileCacheResult<T>.Tile { Content = transaction.Content });
    }

    /// <inheritdoc cref="ITileCache{T}.UpdateFloatingOrigin()"/>
    public void UpdateFloatingOrigin() {
      foreach (CacheBlock<T> block in MemoryBlocks) {
        block.UpdateFloatingOrigin(Projection);
      }
    }

    /// <summary>
    /// Returns the block in memory with the given parameters, marked as the most recently used, or
    /// null.
    /// </summary>
    private CacheBlock<T> GetMemoryBlock(CacheBlockParameters blockParams) {
      LinkedListNode<CacheBlock<T>> node;
      if (!MemoryIndex.TryGetValue(blockParams, out node)) {
        return null;
      }
      MemoryBlocks.Remove(node);
      MemoryBlocks.AddFirst(node);
      return node.Value;
    }

    /// <summary>
    /// Puts the block in memory, dropping the least recently used block when there are too many,
    /// and returns it; a block with the same parameters that another load put there first is
    /// returned instead.
    /// </summary>
    private CacheBlock<T> AddMemoryBlock(CacheBlock<T> block) {
      CacheBlock<T> existing = GetMemoryBlock(block.BlockParams);
      if (existing != null) {
        return existing;
      }
      MemoryIndex.Add(block.BlockParams, MemoryBlocks.AddFirst(block));
      if (MemoryBlocks.Count > MaxMemoryBlocks) {
        MemoryIndex.Remove(MemoryBlocks.Last.Value.BlockParams);
        MemoryBlocks.RemoveLast();
      }
      return block;
    }
  }
}
