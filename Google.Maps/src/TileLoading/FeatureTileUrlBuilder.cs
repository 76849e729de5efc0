/*
 * Builds two strings from tile parameters: the request URL for a feature tile query, and the key
 * under which a cache block is stored on disk. The request URL puts the tile coordinate in its
 * path and sends the API key, option flags, language and region codes and a few fixed flags as
 * query parameters. The cache key joins the block's top-left coordinate, size and the same
 * options, so blocks that differ in any of these map to different keys.
 */
using Google.Maps.Util;
using System;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// Builds tile cache keys and query urls for feature tiles.
  /// </summary>
  internal sealed class FeatureTileUrlBuilder : IUrlBuilder {
    /// <inheritdoc cref="IUrlBuilder.BuildRequestUrl(TileParameters tileParams, string versionId, bool useHttp, string hostName, string escapedApiKey)"/>
    public string BuildRequestUrl(TileParameters tileParams, string versionId, bool useHttp, string hostName, string escapedApiKey) {
      // Each boolean option becomes "1" or "0" in the query string; for example
      // EnableModeledVolumes set to true gives enableModeledVolumes=1.
      string modeledVolumesGlbFlag = tileParams.Options.EnableModeledVolumes ? "1" : "0";
      string politicalFeaturesFlag = tileParams.Options.EnablePoliticalFeatures ? "1" : "0";
      string privateRoadsFlag = tileParams.Options.EnablePrivateRoads ? "1" : "0";
      string scheme = useHttp ? "http" : "https";

      // For example X=3, Y=5 at zoom 14 gives the path "/v1/featuretiles/@3,5,14z".
      var apiPath =
          String.Format(
              "/v1/featuretiles/@{0},{1},{2}z", tileParams.Coord.X, tileParams.Coord.Y,
              tileParams.Coord.Zoom);

      var requestUrlBuilder =
          new UrlBuilder(scheme, hostName, apiPath)
              .AddQueryParameter("key", escapedApiKey)
              .AddQueryParameter("enableModeledVolumes", modeledVolumesGlbFlag)
              .AddQueryParameter("languageCode", tileParams.Options.LanguageCode)
              .AddQueryParameter("regionCode", tileParams.Options.RegionCode)
              .AddQueryParameter("alt", "proto")
              .AddQueryParameter("enableFeatureNames", "true")
              .AddQueryParameter("enablePoliticalFeatures", politicalFeaturesFlag)
              .AddQueryParameter("enableUnclippedBuildings", "true")
              .AddQueryParameter("enableDetailedHighwayTypes", "true")
              .AddQueryParameter("enablePrivateRoads", privateRoadsFlag);

      // The version id is sent only when it has content; a null or empty value leaves the
      // parameter out.
      if (!String.IsNullOrEmpty(versionId)) {
        requestUrlBuilder.AddQueryParameter("clientTileVersionId", versionId);
      }

      return requestUrlBuilder.Build();
    }

    /// <summary>
    /// Returns a unique cache key for the specified cache block parameters.
    /// </summary>
    /// <param name="blockParams">Cache block parameters.</param>
    /// <returns>The cache key.</returns>
    public string BuildCacheBlockKey(CacheBlockParameters blockParams) {
      // For example, top-left (8,4) at zoom 10, a 4x4 block, modeled volumes on, the other two
      // flags off, language "en" and region "US" gives "8_4_10_4_4_1_0_0_en_US"; a null language
      // or region formats as an empty field between underscores.
      return String.Format(
          "{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}_{8}_{9}",
          blockParams.TopLeft.Coord.X, blockParams.TopLeft.Coord.Y, blockParams.TopLeft.Coord.Zoom,
          blockParams.Width, blockParams.Height,
          blockParams.TopLeft.Options.EnableModeledVolumes ? 1 : 0,
          blockParams.TopLeft.Options.EnablePoliticalFeatures ? 1 : 0,
          blockParams.TopLeft.Options.EnablePrivateRoads ? 1 : 0,
          blockParams.TopLeft.Options.LanguageCode,
          blockParams.TopLeft.Options.RegionCode);
    }
  }
}
