/*
 * A region-like water style whose fill, outline and layer values are read-only to callers and set
 * by the nested Builder; AsBuilder copies a style so edits yield a new instance.
 */
namespace Google.Maps.Feature.Style {
  public class AreaWaterStyle : RegionishStyle {
    public static readonly AreaWaterStyle DefaultStyle = new Builder().Build();

    public AreaWaterStyle.Builder AsBuilder() {
      return new AreaWaterStyle.Builder(this);
    }

    public sealed class Builder : RegionishStyleBuilder {
      public Builder() {
      }

      /// <summary>
      /// Takes any RegionishStyle, so an existing region style can also seed this builder.
      /// </summary>
      public Builder(RegionishStyle style) : base(style) {
      }

      public AreaWaterStyle Build() {
        return new AreaWaterStyle {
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
