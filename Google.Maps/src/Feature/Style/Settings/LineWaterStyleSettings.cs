/*
 * An editable asset whose Apply returns a copy of a LineWaterStyle with Material and Width
 * replaced; Width defaults to 10.
 */
using UnityEngine;

namespace Google.Maps.Feature.Style.Settings {
  [CreateAssetMenu(menuName = "Google Maps/Style Settings/Line Water Style Settings")]
  public class LineWaterStyleSettings : AbstractStyleSettings {
    public Material Material;
    public float Width = 10;

    public LineWaterStyle Apply(LineWaterStyle style) {
      var builder = style.AsBuilder();
      builder.Material = Material;
      builder.Width = Width;
      return builder.Build();
    }
  }
}
