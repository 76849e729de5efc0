/*
 * A metadata type for water features that adds nothing beyond passing place ID and name to
 * MapFeatureMetadata.
 */
namespace Google.Maps.Feature {
  public sealed class WaterMetadata : MapFeatureMetadata {
    public WaterMetadata(string placeId, string name) : base(placeId, name) {}
  }
}
