using Google.Maps.Feature;
using Google.Maps.Unity;

namespace Google.Maps.Unity.Metadata {
  /// <summary>
  /// MapFeature game object metadata interface.
  /// </summary>
  public interface IGameObjectMetadata : IMetadata {
    /// <summary>
    /// Gets the map feature this game object is built from.
    /// </summary>
    MapFeature AbstractMapFeature { get; }
  }
}
