/*
 * An editable asset whose Apply overwrites six values of an ExtrudedStructureStyle, while Prefab
 * and layer pass through from the given style.
 */
using UnityEngine;
namespace Google.Maps.Feature.Style.Settings {
  [CreateAssetMenu(menuName = "Google Maps/Style Settings/Extruded Structure Style Settings")]
  public class ExtrudedStructureStyleSettings : AbstractStyleSettings {
    public ExtrudedStructureStyle.RoofMaterialAlignmentType RoofMaterialAlignment;

    public bool ApplyFixedHeight;

    /// <summary>
    /// Defaults to 10 here, unlike the builder's FixedHeight default of 1.
    /// </summary>
    public float FixedHeight = 10.0f;

    public float DefaultBuildingHeight = 10.0f;

    public Material RoofMaterial;

    public Material WallMaterial;

    public ExtrudedStructureStyle Apply(ExtrudedStructureStyle style) {
      var builder = style.AsBuilder();
      builder.RoofMaterialAlignment = RoofMaterialAlignment;
      builder.ApplyFixedHeight = ApplyFixedHeight;
      builder.FixedHeight = FixedHeight;
      // DefaultBuildingHeight is stored under the style's ExtrudedBuildingFootprintHeight name.
      builder.ExtrudedBuildingFootprintHeight = DefaultBuildingHeight;
      builder.RoofMaterial = RoofMaterial;
      builder.WallMaterial = WallMaterial;
      return builder.Build();
    }
  }
}
