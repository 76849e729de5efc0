namespace Google.Maps.Feature {
  using Shape;
  using Coord;

  /// <summary>
  /// Represents administrative boundaries such as countries, provinces, states, etc.
  /// </summary>
  public sealed class Region : MapFeature {
    /// <summary>
    /// The <see cref="Area"/> shape of this region.
    /// </summary>
    public readonly Area Shape;

    /// <summary>
    /// Initializes a new instance of the <see cref="Region"/> class.
    /// </summary>
    /// <param name="shape">The shape of the region.</param>
    /// <param name="tileCoord">The <see cref="TileCoord"/> of this region.</param>
    /// <param name="metadata">
    /// The <see cref="RegionMetadata"/> associated with this map feature.
    /// </param>
    public Region(Area shape, Coord.TileCoord tileCoord, RegionMetadata metadata)
        : base(metadata, tileCoord) {
      // The Area keeps its own Origin; its vertices are relative to that origin, not to the tile.
      Shape = shape;
    }

    /// <summary>
    /// The base name of the region GameObject.
    /// </summary>
    protected override string DefaultGameObjectName {
      get { return "Region"; }
    }

    /// <summary>
    /// Gets the shape of this region. For regions this is an <see cref="Area"/>.
    /// </summary>
    /// <returns>
    /// The <see cref="Area"/> of this region.
    /// </returns>
    public override MapFeatureShape GetShape() {
      return Shape;
    }

    /// <summary>
    /// Property accessor for region metadata.
    /// </summary>
    public RegionMetadata Metadata {
      // Null when the metadata is not a RegionMetadata.
      get { return GetMapFeatureMetadata<RegionMetadata>(); }
    }

    /// <summary>
    /// The debug string for a region map feature
    /// </summary>
    /// <returns>Debug string.</returns>
    public override string ToString() {
      // Only the PlaceId is shown, not the name, so regions that share a name can still be told
      // apart.
      return string.Format("Region with placeId = {0}", MapFeatureMetadata.PlaceId);
    }
  }
}
