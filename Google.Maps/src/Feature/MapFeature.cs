using Google.Maps.Feature.Shape;
using Google.Maps.Coord;

namespace Google.Maps.Feature {
  /// <summary>
  /// <para>A <code>MapFeature</code> represents a feature that appears on a Google Map.</para>
  /// 
  /// <para>At its most basic, a feature contains its <see cref="MapFeatureShape"/>
  /// and a <see cref="MapFeatureMetadata"/>. </para>
  /// 
  /// <para>The <see cref="MapFeatureShape"/> contains geometry information, for
  /// example, the shape of a road, building or region,</para>
  /// 
  /// <para>The <see cref="MapFeatureMetadata"/> contains information such as
  /// the name of a feature, what <see cref="FeatureType"/>
  /// it is, and id fields.</para>
  /// 
  /// <para>Additional information may be available for some <see cref="MapFeature"/> types(s).
  /// You can retrive this data with a safecast to the appropriate metadata subtype (e.g. <see cref="SegmentMetadata"/>).</para>
  /// </summary>
  /// 
  /// <seealso cref="MapFeatureMetadata"/>
  /// <seealso cref="FeatureType"/>
  /// <seealso cref="Shape.MapFeatureShape"/>
  public abstract class MapFeature {
    /// <summary>
    /// Metadata information for a MapFeature.
    /// </summary>
    public readonly MapFeatureMetadata MapFeatureMetadata;

    /// <summary>
    /// Tile coordinate for this feature.
    /// </summary>
    internal readonly Coord.TileCoord TileCoord;

    /// <summary>
    /// The base name of the feature GameObject.
    /// </summary>
    protected abstract string DefaultGameObjectName { get; }

    /// <summary>
    /// Gets the shape of this feature.
    /// </summary>
    public abstract MapFeatureShape GetShape();

    /// <summary>
    /// Initializes a new instance of the <see cref="MapFeature"/> class.
    /// </summary>
    /// <param name="mapFeatureMetadata">
    /// The <see cref="MapFeatureMetadata"/> associated with this map feature.
    /// </param>
    /// <param name="tileCoord">The <see cref="TileCoord"/> of this map feature.</param>
    public MapFeature(MapFeatureMetadata mapFeatureMetadata, Coord.TileCoord tileCoord) {
      // Both fields are readonly, so a feature's metadata and tile are fixed once it is
      // constructed.
      MapFeatureMetadata = mapFeatureMetadata;
      TileCoord = tileCoord;
    }

    /// <summary>
    /// Get the map feature GameObject name. The name is made up from
    /// the feature name and its placeId.
    /// </summary>
    public string GameObjectName() {
      // An empty Name falls back to the subclass default, e.g. a nameless region with PlaceId
      // "abc" becomes "Region (abc)". A null Name would throw here.
      return string.Format(
          "{0} ({1})",
          MapFeatureMetadata.Name.Length > 0
              ? MapFeatureMetadata.Name
              : DefaultGameObjectName,
          MapFeatureMetadata.PlaceId);
    }

    /// <summary>
    /// Safe cast to the subclass of MapFeatureMetadata that is passed in
    /// </summary>
    protected T GetMapFeatureMetadata<T>()
        where T : MapFeatureMetadata {
      // An "as" cast returns null on a type mismatch rather than throwing, so callers of the typed
      // Metadata properties must allow for null.
      return MapFeatureMetadata as T;
    }
  }
}
