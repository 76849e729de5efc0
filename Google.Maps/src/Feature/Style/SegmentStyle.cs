/*
 * A line style whose material, width, border and intersection values are set by the nested
 * Builder; AsBuilder seeds a builder from a style so edits yield a new instance.
 */
using UnityEngine;

namespace Google.Maps.Feature.Style {
  public sealed class SegmentStyle : SegmentishStyle {
    public static readonly SegmentStyle DefaultStyle = new Builder().Build();

    public SegmentStyle.Builder AsBuilder() {
      return new SegmentStyle.Builder(this);
    }

    public sealed class Builder : SegmentishStyleBuilder {
      public Builder() { }
      public Builder(SegmentStyle style) : base(style) { }

      /// <summary>
      /// Copies all eight line values plus the layer; from a default builder these are width 10,
      /// arm length 10, join 30, max arm distance 40 and border 1.
      /// </summary>
      public SegmentStyle Build() {
        return new SegmentStyle {
            Material = Material,
            IntersectionMaterial = IntersectionMaterial,
            IntersectionArmLength = IntersectionArmLength,
            IntersectionJoinLength = IntersectionJoinLength,
            MaxIntersectionArmDistance = MaxIntersectionArmDistance,
            Width = Width,
            BorderMaterial = BorderMaterial,
            BorderWidth = BorderWidth,
            GameObjectLayer = GameObjectLayer,
        };
      }
    }
  }
}
