namespace Google.Maps.TileLoading {
  /// <summary>
  /// The URL and the cache key are built separately; the cache key depends only on block
  /// parameters, never on host, scheme or key.
  /// </summary>
  internal interface IUrlBuilder {
    /// <summary>
    /// Builds the request URL.
    /// </summary>
    /// <returns>The request URL.</returns>
    /// <param name="tileParams">Tile parameters.</param>
    /// <param name="versionId">Version ID.</param>
    /// <param name="useHttp">If set to <c>true</c> use HTTP otherwise HTTPS.</param>
    /// <param name="hostName">Host name.</param>
    /// <param name="escapedApiKey">API key that has been properly escaped for appending to a URL.</param>
    string BuildRequestUrl(TileParameters tileParams, string versionId,
        bool useHttp, string hostName, string escapedApiKey);

    /// <summary>
    /// Builds the cache block key.
    /// </summary>
    /// <returns>The cache block key.</returns>
    /// <param name="blockParams">Block parameters.</param>
    string BuildCacheBlockKey(CacheBlockParameters blockParams);
  }
}
