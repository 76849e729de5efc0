using Google.Maps.Util;
using System;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// Builds tile cache keys and query urls for terrain tiles.
  /// </summary>
  internal sealed class TerrainTileUrlBuilder : IUrlBuilder {
    /// <summary>
    /// The only terrain format that <see cref="TerrainTileDecoder"/> reads.
    /// </summary>
    private const string TerrainFormat = "FIRST_DERIVATIVE";

    /// <inheritdoc cref="IUrlBuilder.BuildRequestUrl(TileParameters tileParams, string versionId, bool useHttp, string hostName, string escapedApiKey)"/>
    public string BuildRequestUrl(TileParameters tileParams, string versionId, bool useHttp, string hostName, string escapedApiKey) {
      string scheme = useHttp ? "http" : "https";

      var apiPath =
          String.Format(
              "/v1/terraintiles/@{0},{1},{2}z", tileParams.Coord.X, tileParams.Coord.Y,
              tileParams.Coord.Zoom);

      // The elevation resolution counts the points along a side of the grid; the request counts
      // the cells between them.
      return new UrlBuilder(scheme, hostName, apiPath)
          .AddQueryParameter("key", escapedApiKey)
          .AddQueryParameter("maxElevationResolutionCells",
              (tileParams.Options.ElevationResolution - 1).ToString())
          .AddQueryParameter("altitudePrecisionCentimeters",
              AltitudePrecisionCentimeters(tileParams.Options).ToString())
          .AddQueryParameter("terrainFormats", TerrainFormat)
          .AddQueryParameter("alt", "proto")
          .Build();
    }

    /// <summary>
    /// Returns a unique cache key for the specified cache block parameters.
    /// </summary>
    /// <param name="blockParams">Cache block parameters.</param>
    /// <returns>The cache key.</returns>
    public string BuildCacheBlockKey(CacheBlockParameters blockParams) {
      return String.Format(
          "terrain_{0}_{1}_{2}_{3}_{4}_{5}_{6}",
          blockParams.TopLeft.Coord.X, blockParams.TopLeft.Coord.Y, blockParams.TopLeft.Coord.Zoom,
          blockParams.Width, blockParams.Height,
          blockParams.TopLeft.Options.ElevationResolution,
          AltitudePrecisionCentimeters(blockParams.TopLeft.Options));
    }

    private static int AltitudePrecisionCentimeters(TileRequestOptions options) {
      return (int)Math.Round(options.AltitudePrecision * 100);
    }
  }
}
