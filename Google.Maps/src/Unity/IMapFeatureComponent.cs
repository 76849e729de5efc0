using Google.Maps.Feature;

namespace Google.Maps.Unity {
  /// <summary>
  /// Used to mark a Component as storing the original MapFeature it was built from.
  /// </summary>
  public interface IMapFeatureComponent<FT> where FT : MapFeature {
    /// <summary>
    /// Gets the stored MapFeature.
    /// </summary>
    FT MapFeature { get; set; }
  }
}
