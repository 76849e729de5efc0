using System;
using UnityEngine.Networking;
using Google.Maps.Util;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// The result of a call to <see cref="ILoadTileMethod.Call(UnityWebRequest, LoadTileResult)"/>
  /// that can be examined after the returned coroutine has finished running.
  /// </summary>
  /// <remarks>
  /// If a request has no special characteristics, set <see cref="Tile.TileProto"/> to the
  /// result byte[], and do not set <see cref="Tile.Ttl"/>.
  /// </remarks>
  internal class LoadTileResult : CoroutineResult<LoadTileResult.Tile> {
    /// <summary>
    /// Initializes a new instance of the <see cref="LoadTileResult"/> class.
    /// </summary>
    public LoadTileResult() {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LoadTileResult"/> class with the specified parent cancellation token.
    /// </summary>
    /// <param name="parent">The parent cancellation token.</param>
    public LoadTileResult(ICancellable parent) : base(parent) {
    }

    /// <summary>
    /// Results containing proto data and Ttl values.
    /// </summary>
    public struct Tile {
      /// <summary>
      /// Gets or sets the tile proto. This is null if <see cref="LoadTileResult.IsError()" /> is
      /// true.
      /// </summary>
      public byte[] TileProto;

      /// <summary>
      /// Gets or sets the TimeToLive value.
      /// </summary>
      public TimeSpan? Ttl;
    }

    /// <summary>
    /// Indicates that the web request returned tile data, and returns the data with a TTL value,
    /// if any.
    /// </summary>
    /// <param name="tileProto">Network traffic response.</param>
    /// <param name="ttl">The time to live value.</param>
    public void Return(byte[] tileProto, TimeSpan? ttl) {
      // A null tileProto here is indistinguishable from Error() to IsError.
      Return(new Tile { TileProto = tileProto, Ttl = ttl });
    }

    /// <summary>
    /// Indicates an error getting the tile, in the form of a Tile object with TileProto set to null.
    /// </summary>
    public void Error() {
      // A default Tile has both TileProto and Ttl set to null.
      Return(new Tile());
    }

    /// <summary>
    /// Determine error state by inspecting if tile proto is null or not.
    /// </summary>
    /// <returns>true if tile proto is null, false otherwise.</returns>
    public bool IsError() {
      // A result that is still pending is never reported as an error.
      return Done && (Value.TileProto == null);
    }
  }
}
