/*
 * A water-line style built through the nested Builder; AsBuilder seeds a builder from a style so
 * edits yield a new instance.
 */
namespace Google.Maps.Feature.Style {
  public sealed class LineWaterStyle : SegmentishStyle {
    public static readonly LineWaterStyle DefaultStyle = new Builder().Build();

    public LineWaterStyle.Builder AsBuilder() {
      return new Builder(this);
    }
    
    public sealed class Builder : SegmentishStyleBuilder {
      public Builder() {
      }

      public Builder(LineWaterStyle style) : base(style) {
      }
      /// <summary>
      /// Carries the layer, Material and Width into the new style.
      /// </summary>
      public LineWaterStyle Build() {
        return new LineWaterStyle {
            GameObjectLayer = GameObjectLayer,
            Material = Material,
            Width = Width,
        };
      }
    }
  }
}
