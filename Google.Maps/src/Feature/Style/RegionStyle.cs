/*
 * A region style whose fill, outline and layer values are read-only to callers and set by the
 * nested Builder; AsBuilder copies a style so edits yield a new one.
 */
using UnityEngine;

namespace Google.Maps.Feature.Style {
  public class RegionStyle : RegionishStyle {
    public static readonly RegionStyle DefaultStyle = new Builder().Build();

    public RegionStyle.Builder AsBuilder() {
      return new RegionStyle.Builder(this);
    }

    public sealed class Builder : RegionishStyleBuilder {
      public Builder() {
      }

      /// <summary>
      /// Accepts only a RegionStyle as its seed.
      /// </summary>
      public Builder(RegionStyle style) : base(style) {
      }

      public RegionStyle Build() {
        return new RegionStyle {
            Fill = Fill,
            FillMaterial = FillMaterial,
            Outline = Outline,
            OutlineStyle = OutlineStyle,
            GameObjectLayer = GameObjectLayer
        };
      }
    }
  }
}
