/*
 * An editable asset whose Apply returns a copy of a SegmentStyle with all eight line values
 * replaced by the asset's own fields.
 */
using UnityEngine;
namespace Google.Maps.Feature.Style.Settings {
  [CreateAssetMenu(menuName = "Google Maps/Style Settings/Segment Style Settings")]
  public class SegmentStyleSettings : AbstractStyleSettings {
    public Material Material;
    public Material IntersectionMaterial;
    public Material BorderMaterial;

    /// <summary>
    /// These intersection sizes are independent fields, not derived from Width the way the segment
    /// builder's defaults are; changing Width here leaves them as set.
    /// </summary>
    public float IntersectionArmLength = 3.5f;
    public float IntersectionJoinLength = 7.0f;
    public float MaxIntersectionArmDistance = 20;
    public float Width = 7;
    public float BorderWidth = 1;

    public SegmentStyle Apply(SegmentStyle style) {
      var builder = style.AsBuilder();
      builder.Material = Material;
      builder.Width = Width;
      builder.BorderMaterial = BorderMaterial;
      builder.IntersectionMaterial = IntersectionMaterial;
      builder.IntersectionArmLength = IntersectionArmLength;
      builder.IntersectionJoinLength = IntersectionJoinLength;
      builder.MaxIntersectionArmDistance = MaxIntersectionArmDistance;
      builder.BorderWidth = BorderWidth;
      return builder.Build();
    }
  }
}
