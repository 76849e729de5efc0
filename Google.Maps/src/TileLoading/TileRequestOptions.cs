/*
 * Holds the read-only settings for a tile request; each value is built once through the
 * constructor and carried in TileParameters beside the tile coordinate.
 */
namespace Google.Maps.TileLoading
{
  using System;

  /// <summary>
  /// Options that control which data is requested for a tile.
  /// </summary>
  [Serializable]
  internal struct TileRequestOptions
  {
    public readonly bool EnableModeledVolumes;
    public readonly bool EnablePoliticalFeatures;
    public readonly bool EnablePrivateRoads;
    public readonly string LanguageCode;
    public readonly string RegionCode;
    /// <summary>
    /// When false, loading skips the terrain cache and builds the tile's game objects without
    /// terrain data.
    /// </summary>
    public readonly bool EnableTerrain;
    public readonly int ElevationResolution;
    public readonly float AltitudePrecision;

    /// <summary>
    /// The terrain, elevation and altitude arguments come before the language and region strings,
    /// unlike the field order, so positional callers must follow this order.
    /// </summary>
    public TileRequestOptions(
        bool enableModeledVolumes,
        bool enablePoliticalFeatures,
        bool enablePrivateRoads,
        bool enableTerrain,
        int elevationResolution,
        float altitudePrecision,
        string languageCode,
        string regionCode)
    {
      this.EnableModeledVolumes = enableModeledVolumes;
      this.EnablePoliticalFeatures = enablePoliticalFeatures;
      this.EnablePrivateRoads = enablePrivateRoads;
      this.EnableTerrain = enableTerrain;
      this.ElevationResolution = elevationResolution;
      this.AltitudePrecision = altitudePrecision;
      this.LanguageCode = languageCode;
      this.RegionCode = regionCode;
    }
  }
}
