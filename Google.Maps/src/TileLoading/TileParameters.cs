namespace Google.Maps.TileLoading
{
  using System;
  using Google.Maps.Coord;

  /// <summary>
  /// Coordinate and request options of a tile to load.
  /// </summary>
  [Serializable]
  internal struct TileParameters
  {
    public readonly TileCoord Coord;
    public readonly TileRequestOptions Options;

    /// <summary>
    /// Bundles the coordinate with the request options, forming the key passed to the feature and
    /// terrain caches.
    /// </summary>
    public TileParameters(TileCoord coord, TileRequestOptions options)
    {
      this.Coord = coord;
      this.Options = options;
    }
  }
}
