using Google.Maps.Coord;
using Google.Maps.Feature;
using Google.Maps.Feature.Shape;

namespace Google.Maps.Unity.Intersections {
  /// <summary>
  /// A road intersection: a road lattice node where three or more roads meet, with the arms of
  /// road leading away from it.
  /// </summary>
  public sealed class IntersectionFeature : MapFeature {
    /// <summary>
    /// The intersection's node and arms.
    /// </summary>
    public readonly Intersection Shape;

    /// <summary>
    /// The place ID is made from the node's location, so each node of a tile gives its own ID.
    /// </summary>
    internal IntersectionFeature(TileCoord tileCoord, Intersection shape)
        : base(new IntersectionMetadata(shape.Root.LocationUID.ToString(), string.Empty),
               tileCoord) {
      Shape = shape;
    }

    /// <summary>
    /// The base name of the intersection GameObject.
    /// </summary>
    protected override string DefaultGameObjectName {
      get { return "Intersection"; }
    }

    /// <inheritdoc/>
    public override MapFeatureShape GetShape() {
      return Shape;
    }
  }
}
