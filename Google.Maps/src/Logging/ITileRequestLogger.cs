using System;
using UnityEngine;

namespace Google.Maps.Logging {
  /// <summary>
  /// This interface adds methods that are specific to logging tile requests. These log methods should only
  /// be called for logging tile requests, not when used to log other things (like network failure to fetch
  /// authentication tokens).
  /// </summary>
  interface ITileRequestLogger : ILogger {
    /// <summary>
    /// Called when a tile request completes successfully.
    /// </summary>
    /// <param name="networkRequestTime">Measured time for the request to fetch the tile from the network
    /// (not applicable for tiles returned from cache).</param>
    void LogSuccessfulTileRequest(TimeSpan networkRequestTime);

    /// <summary>
    /// Called when a tile load request completes successfully and the tile is loaded from disk cache.
    /// </summary>
    void LogLoadedTileFromDiskCache();

    /// <summary>
    /// Called when a tile load request fails due to a network error when retrieving the tile data from
    /// the server.
    /// </summary>
    void LogNetworkErrorWhenLoadingTileFromServer();
  }
}
