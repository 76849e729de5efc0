using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Google.Maps.Terrain {
  /// <summary>
  /// Defines how terrain should be displayed.
  /// </summary>
  public sealed class TerrainStyle : GameObjectStyle {
    /// <summary>
    /// Rendering settings to be used when no custom settings are available.
    /// </summary>
    public static readonly TerrainStyle DefaultStyle = new Builder().Build();

    /// <summary>
    /// Constructs a TerrainStyle instance.
    /// </summary>
    public TerrainStyle() {}

    /// <summary>
    /// Gets the terrain's alpha map resolution for nearby map tiles, in meters per pixel.
    /// </summary>
    public float AlphaMapResolutionMetersPerPixel { get; private set; }

    /// <summary>
    /// Gets the terrain's basemap resolution, in meters per pixel.
    /// </summary>
    public float BaseMapResolutionMetersPerPixel { get; private set; }

    /// <summary>
    /// Gets the distance away from the player, in meters, above which the terrain generator will
    /// initially generate low-resolution basemap tiles instead of higher-resolution alpha map
    /// tiles.
    /// </summary>
    public float BaseMapDistance { get; private set; }

    /// <summary>
    /// Gets terrain layers used for terrain painting.
    /// </summary>
    public TerrainLayer[] TerrainLayers { get; private set; }

    /// <summary>
    /// Gets index of the layer to be generated.
    /// </summary>
    /// <remarks>
    /// This property is only used in the Editor environment.
    /// </remarks>
    public int TerrainPaintingLayer { get; private set; }

    /// <summary>
    /// Creates a builder initialized with this instance's values.
    /// </summary>
    public Builder AsBuilder() {
      // Returns a Builder that holds a copy of the layer list, so editing the builder does not
      // alter this style.
      return new Builder(this);
    }

    /// <summary>
    /// Builder type for TerrainStyle.
    /// </summary>
    public sealed class Builder : GameObjectStyleBuilder {
      /// <summary>
      /// Gets or sets the terrain's alpha map resolution for nearby map tiles, in meters per
      /// pixel.
      /// </summary>
      public float AlphaMapResolutionMetersPerPixel;

      /// <summary>
      /// Gets or sets the terrain's basemap resolution for nearby map tiles, in meters per pixel.
      /// </summary>
      public float BaseMapResolutionMetersPerPixel;

      /// <summary>
      /// Gets or sets the distance away from the player, in meters, above which the terrain
      /// generator will initially generate low-resolution basemap tiles instead of
      /// higher-resolution alpha map tiles.
      /// </summary>
      public float BaseMapDistance;

      /// <summary>
      /// Gets or sets terrain layers used for terrain painting.
      /// </summary>
      public List<TerrainLayer> TerrainLayers;

      /// <summary>
      /// Gets or sets index of the layer to be generated.
      /// </summary>
      /// <remarks>
      /// This property is only used in the Editor environment.
      /// </remarks>
      public int TerrainPaintingLayer;

      /// <summary>
      /// Constructs a Builder instance set to the default values.
      /// </summary>
      public Builder() : base() {
        // Defaults, which DefaultStyle also uses: alpha map 0.5 m per pixel, basemap 1 m per
        // pixel, basemap beyond 4000 m, painting layer index 10.
        TerrainLayers = new List<TerrainLayer>();
        AlphaMapResolutionMetersPerPixel = 0.5f;
        BaseMapResolutionMetersPerPixel = 1;
        BaseMapDistance = 4000;
        TerrainPaintingLayer = 10;
      }

      /// <summary>
      /// Copies every value from an existing style. The style's TerrainLayers must be non-null,
      /// since the List constructor throws on null. Styles from Build always satisfy this, but one
      /// made with the public parameterless TerrainStyle constructor does not.
      /// </summary>
      public Builder(TerrainStyle style) : base(style) {
        AlphaMapResolutionMetersPerPixel = style.AlphaMapResolutionMetersPerPixel;
        BaseMapResolutionMetersPerPixel = style.BaseMapResolutionMetersPerPixel;
        BaseMapDistance = style.BaseMapDistance;
        // Copied into a new list so that adding or removing layers here leaves the source style's
        // array untouched.
        TerrainLayers = new List<TerrainLayer>(style.TerrainLayers);
        TerrainPaintingLayer = style.TerrainPaintingLayer;
      }

      /// <summary>
      /// Builds a <see cref="TerrainStyle"/> with the members of this
      /// <see cref="TerrainStyle.Builder"/>.
      /// </summary>
      public TerrainStyle Build() {
        // ToArray gives the built style its own array, so later builder edits do not reach it.
        // GameObjectLayer comes from the base builder and must be carried over here too.
        return new TerrainStyle {
          AlphaMapResolutionMetersPerPixel = AlphaMapResolutionMetersPerPixel,
          BaseMapResolutionMetersPerPixel = BaseMapResolutionMetersPerPixel,
          BaseMapDistance = BaseMapDistance,
          TerrainLayers = TerrainLayers.ToArray(),
          TerrainPaintingLayer = TerrainPaintingLayer,
          GameObjectLayer = GameObjectLayer,
        };
      }
    }
  }
}
