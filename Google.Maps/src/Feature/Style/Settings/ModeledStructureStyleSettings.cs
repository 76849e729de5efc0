/*
 * An editable asset whose Apply returns a copy of a ModeledStructureStyle with Material replaced
 * and Prefab kept from the given style.
 */
using UnityEngine;

namespace Google.Maps.Feature.Style.Settings {
  [CreateAssetMenu(menuName = "Google Maps/Style Settings/Modeled Structure Style Settings")]
  public class ModeledStructureStyleSettings : AbstractStyleSettings {
    public Material Material;

    public ModeledStructureStyle Apply(ModeledStructureStyle style) {
      var builder = style.AsBuilder();
      builder.Material = Material;
      return builder.Build();
    }
  }
}
