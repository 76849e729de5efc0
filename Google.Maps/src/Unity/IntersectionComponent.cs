using Google.Maps.Unity.Intersections;

namespace Google.Maps.Unity
{
  /// <summary>
  /// Attached to GameObjects representing an <see cref="IntersectionFeature"/>.
  /// </summary>
  public sealed class IntersectionComponent : MapFeatureComponent, IMapFeatureComponent<IntersectionFeature>
  {
    /// <summary>
    /// Gets the cached map feature associated with the game object for which this component is
    /// added to.
    /// </summary>
    public IntersectionFeature MapFeature { get; set; }

    /// <inheritdoc/>
    public override Google.Maps.Feature.MapFeature GetMapFeature()
    {
      return MapFeature;
    }
  }
}
