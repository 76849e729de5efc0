using Google.Maps.Coord;
using Google.Maps.Feature.Shape;

namespace Google.Maps.Feature {
  /// <summary>
  /// A segment which represents roads, walkways, railways and so on.
  /// </summary>
  /// 
  /// <seealso cref="LineGroup"/>
  public sealed class Segment : MapFeature {
    /// <summary>
    /// A set of lines which make up the segment.
    /// Each line in the set of lines may represent a different subsegment.
    /// </summary>
    public readonly LineGroup Shape;

    /// <summary>
    /// Initializes a new instance of the <see cref="Segment"/> class.
    /// </summary>
    /// <param name="shape">The shape of the segment.</param>
    /// <param name="tileCoord">The <see cref="TileCoord"/> of this segment.</param>
    /// <param name="metadata">
    /// The <see cref="SegmentMetadata"/> associated with this map feature.
    /// </param>
    public Segment(LineGroup shape, TileCoord tileCoord, SegmentMetadata metadata)
        : base(metadata, tileCoord) {
      // The LineGroup recenters its lines in its own constructor, so the vertices are relative to
      // Shape.Origin.
      Shape = shape;
    }

    /// <summary>
    /// The base name of the segment GameObject.
    /// </summary>
    protected override string DefaultGameObjectName {
      get { return "Segment"; }
    }

    /// <summary>
    /// Gets the shape of this segment. For segments this is a <see cref="LineGroup"/>.
    /// </summary>
    /// <returns>
    /// The <see cref="LineGroup"/> of this segment.
    /// </returns>
    public override MapFeatureShape GetShape() {
      return Shape;
    }

    /// <summary>
    /// Get the map feature GameObject name. The name is made up from
    /// the word "Segment" and the metadata name.
    /// </summary>
    public new string GameObjectName() {
      // This method hides the base one rather than overriding it, so a call through a MapFeature
      // reference gets the base name without the "Segment: " prefix. With a non-empty name the
      // result is e.g. "Segment: Main St (id)".
      return Metadata.Name.Length > 0
          ? string.Format("{0}: {1}", DefaultGameObjectName, base.GameObjectName())
          : base.GameObjectName();
    }

    /// <summary>
    /// Property accessor for segment metadata.
    /// </summary>
    public SegmentMetadata Metadata {
      // Null if the metadata is not SegmentMetadata, in which case Clone and GameObjectName would
      // throw.
      get { return GetMapFeatureMetadata<SegmentMetadata>(); }
    }

    /// <summary>
    /// Create a clone of this segment (for example if the segment is split at tile boundaries).
    /// </summary>
    internal Segment Clone() {
      // This is a deep copy of the lines, so changing the clone's geometry leaves this segment
      // untouched. TileCoord is a value that is reused as is.
      var shape = Shape.Clone();
      var metadata = Metadata.Clone();
      return new Segment(shape, TileCoord, metadata);
    }
  }
}
