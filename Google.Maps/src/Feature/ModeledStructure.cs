using Google.Maps.Feature.Shape;
using UnityEngine;

namespace Google.Maps.Feature {
  using Coord;

  /// <summary>
  /// Notable, immovable, man-made 3D structures.
  /// 
  /// Modeled structures are usually, but not exclusively, buildings.
  /// Structures are only available in areas where at least a single modeled
  /// structure has been added to Google Maps.
  /// </summary>
  public sealed class ModeledStructure : MapFeature {
    /// <summary>
    /// The <see cref="ModeledVolume"/> shape of this structure.
    /// </summary>
    public readonly ModeledVolume Shape;

    /// <summary>
    /// Initializes a new instance of the <see cref="ModeledStructure"/> class.
    /// </summary>
    /// <param name="shape">The shape of the structure.</param>
    /// <param name="tileCoord">The <see cref="TileCoord"/> of this structure.</param>
    /// <param name="metadata">
    /// The <see cref="StructureMetadata"/> associated with this map feature.
    /// </param>
    public ModeledStructure(
        ModeledVolume shape,
        Coord.TileCoord tileCoord,
        StructureMetadata metadata)
        : base(metadata, tileCoord) {
      // The shape is stored as given; since ModeledVolume recenters in its own constructor, its
      // vertices are already relative to Shape.Origin.
      Shape = shape;
    }

    /// <summary>
    /// The base name of the structure GameObject.
    /// </summary>
    protected override string DefaultGameObjectName {
      // Used by MapFeature.GameObjectName only when the metadata name is empty.
      get { return "ModeledStructure"; }
    }

    /// <summary>
    /// Gets the shape of this structure. For modeled structures this is a <see
    /// cref="ModeledVolume"/>.
    /// </summary>
    /// <returns>The <see cref="ModeledVolume"/> of this structure.</returns>
    public override MapFeatureShape GetShape() {
      return Shape;
    }

    /// <summary>
    /// Property accessor for structure metadata.
    /// </summary>
    public StructureMetadata Metadata {
      // Null if the metadata passed in is not a StructureMetadata, because the base lookup uses an
      // "as" cast.
      get { return GetMapFeatureMetadata<StructureMetadata>(); }
    }
  }
}
