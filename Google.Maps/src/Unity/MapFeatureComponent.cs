using Google.Maps.Feature;
using UnityEngine;

namespace Google.Maps.Unity
{
  /// <summary>
  /// Base MonoBehaviour associated with a game object generated to represent a <see cref="MapFeature"/>.
  /// </summary>
  public abstract class MapFeatureComponent : MonoBehaviour
  {
    /// <summary>
    /// Gets the cached map feature associated with the game object for which this component is
    /// added to.
    /// </summary>
    public abstract MapFeature GetMapFeature();

    /// <summary>
    /// Gets or sets a random state associated with the map feature; by default this is a fixed
    /// random state per place ID.
    /// </summary>
    internal Random.State RandomState { get; set; }

    /// <summary>
    /// Initializes map feature random state by seeding from place ID.
    /// </summary>
    internal void InitializeRandomState()
    {
      // Set fixed random seed based on place id; does not affect random numbers set in 'Start' methods.
      Random.State originalState = Random.state;
      // Equal place IDs always give the same seed, so every object of one feature draws the same
      // random sequence across loads, as far as the string hash is stable on the running platform.
      Random.InitState(GetMapFeature().MapFeatureMetadata.PlaceId.GetHashCode());
      // The seeded state is stored on the component so later draws can resume from it instead of
      // the shared global generator.
      RandomState = Random.state;
      // Restoring the global state keeps this seeding from shifting random numbers that other code
      // draws from UnityEngine.Random.
      Random.state = originalState;
    }
  }

  /// <summary>
  /// Attached to GameObjects representing a <see cref="Region"/>.
  /// </summary>
  public sealed class RegionComponent : MapFeatureComponent, IMapFeatureComponent<Region>
  {
    /// <summary>
    /// Gets the cached map feature associated with the game object for which this component is
    /// added to.
    /// </summary>
    public Region MapFeature { get; set; }

    /// <inheritdoc/>
    public override Google.Maps.Feature.MapFeature GetMapFeature()
    {
      // Returns null until MapFeature has been set, and InitializeRandomState then throws, so the
      // feature must be assigned before seeding.
      return MapFeature;
    }
  }

  /// <summary>
  /// Attached to GameObjects representing a <see cref="Segment"/>.
  /// </summary>
  public sealed class SegmentComponent : MapFeatureComponent, IMapFeatureComponent<Segment>
  {
    /// <summary>
    /// Gets the cached map feature associated with the game object for which this component is
    /// added to.
    /// </summary>
    public Segment MapFeature {get; set;}

    /// <inheritdoc/>
    public override Google.Maps.Feature.MapFeature GetMapFeature()
    {
      // The same ordering applies here: MapFeature has to be set before InitializeRandomState is
      // called.
      return MapFeature;
    }
  }

  /// <summary>
  /// Attached to GameObjects representing a <see cref="AreaWater"/>.
  /// </summary>
  public sealed class AreaWaterComponent : MapFeatureComponent, IMapFeatureComponent<AreaWater>
  {
    /// <summary>
    /// Gets the cached map feature associated with the game object for which this component is
    /// added to.
    /// </summary>
    public AreaWater MapFeature {get; set;}

    /// <inheritdoc/>
    public override Google.Maps.Feature.MapFeature GetMapFeature()
    {
      return MapFeature;
    }
  }

  /// <summary>
  /// Attached to GameObjects representing a <see cref="LineWater"/>.
  /// </summary>
  public sealed class LineWaterComponent : MapFeatureComponent, IMapFeatureComponent<LineWater>
  {
    /// <summary>
    /// Gets the cached map feature associated with the game object for which this component is
    /// added to.
    /// </summary>
    public LineWater MapFeature { get; set;}

    /// <inheritdoc/>
    public override Google.Maps.Feature.MapFeature GetMapFeature()
    {
      return MapFeature;
    }
  }

  /// <summary>
  /// Attached to GameObjects representing a <see cref="ExtrudedStructure"/>.
  /// </summary>
  public sealed class ExtrudedStructureComponent : MapFeatureComponent, IMapFeatureComponent<ExtrudedStructure>
  {
    /// <summary>
    /// Gets the cached map feature associated with the game object for which this component is
    /// added to.
    /// </summary>
    public ExtrudedStructure MapFeature {get; set;}

    /// <inheritdoc/>
    public override Google.Maps.Feature.MapFeature GetMapFeature()
    {
      return MapFeature;
    }
  }

  /// <summary>
  /// Attached to GameObjects representing a <see cref="ModeledStructure"/>. May be applied
  /// to child GameObjects of the GameObject created to represent the ModeledStructure.
  /// </summary>
  public class ModeledStructureComponent : MapFeatureComponent, IMapFeatureComponent<ModeledStructure>
  {
    /// <summary>
    /// Gets the cached map feature associated with the game object for which this component is
    /// added to.
    /// </summary>
    public ModeledStructure MapFeature { get; set; }

    /// <inheritdoc/>
    public override Google.Maps.Feature.MapFeature GetMapFeature()
    {
      return MapFeature;
    }
  }
}
