/*
 * An editable asset that rewrites an AreaWaterStyle's fill and, when Outline is assigned, its
 * outline, re-raising the nested outline asset's changes as its own.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Google.Maps.Feature.Style.Settings {
  [CreateAssetMenu(menuName = "Google Maps/Style Settings/Area Water Style Settings")]
  public class AreaWaterStyleSettings : AbstractStyleSettings {
    public Material FillMaterial;
    public SegmentStyleSettings Outline;
    SettingsChangeListener OutlineListener;

    void OnEnable() {
      OutlineListener = new SettingsChangeListener(args => { NotifyListeners(); });
      OutlineListener.UpdateSettingsReference(Outline);
    }

    protected override void OnValidate() {
      // Null-conditional because the listener exists only after OnEnable; re-pointing covers
      // Outline being swapped in the inspector.
      OutlineListener?.UpdateSettingsReference(Outline);
      base.OnValidate();
    }

    public AreaWaterStyle Apply(AreaWaterStyle style) {
      var builder = style.AsBuilder();

      builder.Fill = true;
      builder.FillMaterial = FillMaterial;

      if (Outline != null) {
        builder.OutlineStyle = Outline.Apply(builder.OutlineStyle);
      }

      // With no Outline asset, outlines are off and OutlineStyle keeps its prior value.
      builder.Outline = Outline != null;

      return builder.Build();
    }
  }
}
