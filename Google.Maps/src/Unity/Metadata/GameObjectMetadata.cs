using Google.Maps.Feature;


namespace Google.Maps.Unity.Metadata {
  /// <summary>
  /// Per-GameObject Map Feature metadata.
  /// Each MapFeatureComponent instance points onto
  /// a single map feature, with the same one repeated
  /// across all game object parts generated from it.
  /// </summary>
  public sealed class GameObjectMetadata<T> : IGameObjectMetadata where T : MapFeature {
    /// <summary>
    /// The map feature.
    /// </summary>
    public T MapFeature;

    public GameObjectMetadata(T mapFeature) {
      MapFeature = mapFeature;
    }

    /// <summary>
    /// Exposes the feature as the base MapFeature type without the caller knowing T.
    /// </summary>
    public MapFeature AbstractMapFeature {
      get {
        return MapFeature;
      }
    }
  }
}
