using Google.Maps.Coord;
using Google.Maps.Feature;
using Google.Maps.Util;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// A block of tiles that are stored in the same slot in a <see cref="MemoryCache"/> or
  /// <see cref="DiskCache"/>.
  /// </summary>
  /// <remarks>
  /// Most tiles operate this way because each has its own <see cref="MemoryCache"/> and
  /// <see cref="DiskCache"/> slot, but sub-tiles are instead stored in a
  /// CacheBlock of neighbouring tiles that were returned together in a single response to a
  /// batch request. Valid coordinates within a <see cref="CacheBlock"/> are obtained by adding an
  /// offset that is less than <see cref="CacheBlockParameters.Width"/> to the X coord, and also
  /// less than <see cref="CacheBlockParameters.Height"/> to the Y coord.
  /// </remarks>
  /// <typeparam name="T">The type of contents represented by each tile.</typeparam>
  [Serializable]
  internal sealed class CacheBlock<T> where T : ITileContent {
    /// <summary>
    /// Used to serialize the contents of a <see cref="CacheBlock"/>.
    /// </summary>
    private static readonly IFormatter Formatter = new BinaryFormatter();

    /// <summary>
    /// Gets the parameters for this cache block.
    /// </summary>
    public readonly CacheBlockParameters BlockParams;

    /// <summary>
    /// A two-dimensional array of entries in this cache block. Each entry is indexed first by Y
    /// coordinate then by X coordinate, in whatever geographic orientation is defined using a
    /// <see cref="MercatorTransform"/>.
    /// </summary>
    [VisibleForTesting]
    internal readonly Entry[,] Entries;

    /// <summary>
    /// Initializes a new <see cref="CacheBlock"/> of the specified width and height.
    /// </summary>
    /// <param name="blockParams">The parameters for this cache block.</param>
    public CacheBlock(CacheBlockParameters blockParams) {
      // The entry grid is indexed [Height, Width], that is [y, x], matching NewTransaction.
      BlockParams = blockParams;
      Entry[,] entries = new Entry[BlockParams.Height, BlockParams.Width];
      for (int y = 0; y < BlockParams.Height; ++y) {
        for (int x = 0; x < BlockParams.Width; ++x) {
          // Every slot is filled before Entries is assigned, so no entry is ever null.
          entries[y, x] = new Entry();
        }
      }
      // Published under the block lock, which is the same lock that Transaction, Commit, Serialize
      // and UpdateFloatingOrigin take.
      lock (this) {
        Entries = entries;
      }
    }

    /// <summary>
    /// Gets the number of tiles on each axis of this cache block.
    /// </summary>
    public int Size {
      get { return Entries.GetLength(0); }
    }

    /// <summary>
    /// Gets a new transaction on this cache block for the entry at the specified offset inside
    /// it.
    /// </summary>
    /// <param name="xOffset">An X offset from the top left tile within this CacheBlock.</param>
    /// <param name="yOffset">A Y offset from the top left tile within this CacheBlock.</param>
    /// <returns>The new transaction.</returns>
    public Transaction NewTransaction(int xOffset, int yOffset) {
      // Offsets are indexed [y, x]. An offset outside 0..Width-1 or 0..Height-1 throws
      // IndexOutOfRangeException.
      return new Transaction(this, Entries[yOffset, xOffset]);
    }

    /// <summary>
    /// Updates content within the block based on floating origin changes represented as
    /// projection matrix updates.
    /// </summary>
    /// <param name="projection">The projection.</param>
    public void UpdateFloatingOrigin(Projection projection){
      // Held so no Commit can swap an entry's Content while it is being translated.
      lock(this){
        foreach (Entry entry in Entries) {
          // Entries with no loaded content are skipped. Content is not serialized, so every entry
          // of a freshly deserialized block starts without content.
          if(entry.Content != null){
            entry.Content.TranslateAndUpdateFloatingOriginFromCoords(projection);
          }
        }
      }
    }

    /// <summary>
    /// Serializes this CacheBlock to the specified stream.
    /// </summary>
    /// <param name="stream">The Stream to which to write the serialized data.</param>
    public void Serialize(Stream stream) {
      // Holding the lock keeps Commit from changing entries while the formatter walks them.
      lock (this) {
        Formatter.Serialize(stream, this);
      }
    }

    /// <summary>
    /// Deserializes a <see cref="CacheBlock"/> of the specified width and height from the
    /// specified stream.
    /// </summary>
    /// <param name="stream">The stream from which to read.</param>
    public static CacheBlock<T> Deserialize(Stream stream) {
      // Returns null when the stream holds some other type. Formatter exceptions propagate to the
      // caller.
      return Formatter.Deserialize(stream) as CacheBlock<T>;
    }

    /// <summary>
    /// A single tile entry in a cache block.
    /// </summary>
    [Serializable]
    public sealed class Entry {
      /// <summary>
      /// Gets or sets the expiry for the original source data from which this tile was
      /// generated.
      /// </summary>
      public DateTime Expiry;

      /// <summary>
      /// Gets or sets the obfuscated version of Serialized.
      /// </summary>
      /// <value>For Serialized</value>
      private byte[] Obfuscated;

      /// <summary>
      /// Encapsulates holding a serialized tile value in cache.
      /// </summary>
      [NonSerialized]
      private byte[] _Serialized;

      /// <summary>
      /// Gets or sets the serialized representation of this tile.
      /// </summary>
      public byte[] Serialized {
        get {
          if (_Serialized == null && Obfuscated != null) {
            _Serialized = Obfuscate(Obfuscated);
          }
          return _Serialized;
        }
        set {
          _Serialized = value;
          // Both fields stay in step. Setting null clears the persisted copy as well.
          Obfuscated = value == null ? null : Obfuscate(value);
        }
      }

      private static byte[] Obfuscate(byte[] data) {
        var obfuscated = new byte[data.Length];
        for (var i = 0; i < data.Length; ++i) {
          obfuscated[i] = (byte)(data[i] ^ 0x5f);
        }
        return obfuscated;
      }

      /// <summary>
      /// Gets or sets the identifier of the source data from which this tile was generated.
      /// </summary>
      public string VersionId;

      /// <summary>
      /// Gets or sets the content of this tile.
      /// </summary>
      [NonSerialized]
      public T Content;
    }

    /// <summary>
    /// Wrapper around a block that provides thread safety.
    /// </summary>
    /// <remarks>
    /// Because a <see cref="CacheBlock"/> must be serializable, it must be entirely copied before
    /// serialization to prevent other tasks from modifying the block while it is still being
    /// serialized. Therefore, this class allows atomically accessing and modifying the values in
    /// the entry. When a set of changes to the block is complete, the Commit method copies all of
    /// the changed properties into the entry. When persistence is turned on in the tile source,
    /// committing the changes will serialize the block to disk.
    /// </remarks>
    public sealed class Transaction {
      /// <summary>
      /// Gets the cache block.
      /// </summary>
      public readonly CacheBlock<T> Block;

      /// <summary>
      /// Gets the cache block entry.
      /// </summary>
      public readonly Entry Entry;

      /// <summary>
      /// Gets or sets a value indicating whether the properties in this transaction have been
      /// modified and the tile needs to be saved.
      /// </summary>
      private bool NeedsSave;

      /// <summary>
      /// Encapsulates holding cache block entry expiration date.
      /// </summary>
      private DateTime _Expiry;

      /// <summary>
      /// Encapsulates holding cache block entry serialized value.
      /// </summary>
      private byte[] _Serialized;

      /// <summary>
      /// Encapsulates holding cache block entry VersionId.
      /// </summary>
      private string _VersionId;

      /// <summary>
      /// Gets or sets the content of this tile.
      /// </summary>
      public T Content;

      /// <summary>
      /// Initializes a new instance of the <see cref="CacheBlock.Transaction">Transaction</see>
      /// class, which provides thread safety for the specified entry in the specified block.
      /// </summary>
      /// <param name="block">The cache block.</param>
      /// <param name="entry">The entry within the cache block.</param>
      public Transaction(CacheBlock<T> block, Entry entry) {
        // Takes a snapshot of the entry under the block lock, so later edits are private to this
        // transaction until Commit.
        Block = block;
        Entry = entry;
        lock (Block) {
          _Expiry = Entry.Expiry;
          _VersionId = Entry.VersionId;
          _Serialized = Entry.Serialized;
          Content = Entry.Content;
        }
      }

      /// <summary>
      /// Gets or sets the expiry for the original source data from which this tile was
      /// generated.
      /// </summary>
      public DateTime Expiry {
        get {
          return _Expiry;
        }
        set {
          // NeedsSave is set only by a real change, so re-assigning the same value triggers no
          // disk write.
          if (value != _Expiry) {
            _Expiry = value;
            NeedsSave = true;
          }
        }
      }

      /// <summary>
      /// Gets or sets the serialized representation of this tile.
      /// </summary>
      public byte[] Serialized {
        get {
          return _Serialized;
        }
        set {
          // Arrays are compared by reference. A new array with identical bytes still counts as a
          // change.
          if (value != _Serialized) {
            _Serialized = value;
            NeedsSave = true;
          }
        }
      }

      /// <summary>
      /// Gets or sets the identifier of the source data from which this tile was generated.
      /// </summary>
      public string VersionId {
        get {
          return _VersionId;
        }
        set {
          if (!String.Equals(value, _VersionId)) {
            _VersionId = value;
            NeedsSave = true;
          }
        }
      }

      /// <summary>
      /// Clears the value fields.
      /// </summary>
      public void Clear() {
        // Goes through the setters, so clearing a populated entry marks it for saving. Content has
        // no setter logic and does not affect NeedsSave.
        Expiry = default;
        Content = default;
        Serialized = null;
        VersionId = null;
      }

      /// <summary>
      /// Copies the values of this transaction back into the cache block.
      /// </summary>
      /// <param name="persistentCache">If set, <see cref="IPersistentCache{T}"/> instance this
      /// <see cref="CacheBlock"/> operates with, to save itself into persistent cache if any
      /// changes made to this <see cref="CacheBlock"/>.</param>
      public void Commit(IPersistentCache<T> persistentCache) {
        // Content is always copied back. It is not serialized, so a change to Content alone never
        // needs a save.
        lock (Block) {
          Entry.Content = Content;

          if (NeedsSave) {
            Entry.Expiry = Expiry;
            Entry.Serialized = Serialized;
            Entry.VersionId = VersionId;
            // Runs while the block is still locked, so the block that is handed over already
            // contains these committed values.
            persistentCache?.Save(Block);
            NeedsSave = false;
          }
        }
      }
    }
  }
}
