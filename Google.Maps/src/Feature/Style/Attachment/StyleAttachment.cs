/*
 * Applies up to six style settings assets onto a GameObjectOptions and keeps the MapsService
 * edit-time preview current as those assets or this component change. OnEnable takes the
 * MapsService on the same GameObject and creates one SettingsChangeListener per slot, in
 * GetSettings order, routing each asset's change event into OnSettingsChanged. OnValidate
 * re-points those listeners by position when slots are reassigned, and OnDisable detaches and
 * discards them. UpdateGameObjectOptions is the separate path that rewrites styles.
 */
using System.Collections;
using System.Collections.Generic;
using Google.Maps.Feature.Style.Settings;
using UnityEngine;

namespace Google.Maps.Feature.Style.Attachment {
  /// <summary>
  /// ExecuteInEditMode makes OnEnable, OnDisable and the other callbacks run outside play mode,
  /// which the edit-time preview refreshes rely on.
  /// </summary>
  [ExecuteInEditMode]
  public class StyleAttachment : MonoBehaviour {
    public AreaWaterStyleSettings AreaWaterStyleSettings;
    public LineWaterStyleSettings LineWaterStyleSettings;
    public RegionStyleSettings RegionStyleSettings;
    public SegmentStyleSettings SegmentStyleSettings;
    public ModeledStructureStyleSettings ModeledStructureStyleSettings;
    public ExtrudedStructureStyleSettings ExtrudedStructureStyleSettings;

    MapsService mapsService;

    /// <summary>
    /// Stays false until OnEnable has filled settingsChangeListeners and set mapsService, so
    /// OnValidate never indexes an empty list.
    /// </summary>
    bool onEnableComplete = false;

    readonly List<SettingsChangeListener> settingsChangeListeners = new List<SettingsChangeListener>();

    /// <summary>
    /// Always yields six items in this fixed order, nulls included; OnEnable and OnValidate both
    /// walk it, so list positions match slots.
    /// </summary>
    public IEnumerable<AbstractStyleSettings> GetSettings() {
      yield return AreaWaterStyleSettings;
      yield return LineWaterStyleSettings;
      yield return RegionStyleSettings;
      yield return SegmentStyleSettings;
      yield return ExtrudedStructureStyleSettings;
      yield return ModeledStructureStyleSettings;
    }

    /// <summary>
    /// Events from an asset no longer held in any slot are ignored instead of refreshing the
    /// preview.
    /// </summary>
    void OnSettingsChanged(AbstractStyleSettings.ChangeEventArgs args) {
      bool found = false;
      foreach (AbstractStyleSettings settings in GetSettings()) {
        if (settings == args.AbstractStyleSettings) {
          found = true;
        }
      }

      if (!found) {
        return;
      }

      mapsService.RefreshEditTimePreview();
    }

    void OnEnable() {
      mapsService = GetComponent<MapsService>();

      foreach (AbstractStyleSettings settings in GetSettings()) {
        var listener = new SettingsChangeListener(OnSettingsChanged);
        settingsChangeListeners.Add(listener);
        // A null slot subscribes nothing, but its listener is still added to keep positions
        // aligned.
        listener.UpdateSettingsReference(settings);
      }

      mapsService.RefreshEditTimePreview();
      onEnableComplete = true;
    }

    void OnDisable() {
      onEnableComplete = false;
      foreach (SettingsChangeListener listener in settingsChangeListeners) {
        listener.UpdateSettingsReference(null);
      }
      // Cleared so the next OnEnable starts a fresh list rather than appending six more.
      settingsChangeListeners.Clear();
      mapsService.RefreshEditTimePreview();
    }

    void Reset() {
      mapsService.RefreshEditTimePreview();
    }

    void OnValidate() {
      if (!onEnableComplete) {
        return;
      }

      mapsService.RefreshEditTimePreview();

      // Editor values changed, make sure the settings are up-to-date in our settings change listeners
      int i = 0;
      foreach (AbstractStyleSettings settings in GetSettings()) {
        // UpdateSettingsReference returns early when the slot is unchanged, so only reassigned
        // slots unsubscribe and resubscribe.
        settingsChangeListeners[i].UpdateSettingsReference(settings);
        i++;
      }
    }

    /// <summary>
    /// Each non-null slot's Apply receives the current style and its result replaces it; null slots
    /// leave that style as is, and a disabled component changes nothing.
    /// </summary>
    public void UpdateGameObjectOptions(GameObjectOptions gameObjectOptions) {
      if (!enabled) {
        return;
      }

      if (AreaWaterStyleSettings != null) {
        gameObjectOptions.AreaWaterStyle = AreaWaterStyleSettings.Apply(gameObjectOptions.AreaWaterStyle);
      }

      if (LineWaterStyleSettings != null) {
        gameObjectOptions.LineWaterStyle = LineWaterStyleSettings.Apply(gameObjectOptions.LineWaterStyle);
      }

      if (RegionStyleSettings != null) {
        gameObjectOptions.RegionStyle = RegionStyleSettings.Apply(gameObjectOptions.RegionStyle);
      }

      if (SegmentStyleSettings != null) {
        gameObjectOptions.SegmentStyle = SegmentStyleSettings.Apply(gameObjectOptions.SegmentStyle);
      }

      if (ExtrudedStructureStyleSettings != null) {
        gameObjectOptions.ExtrudedStructureStyle =
            ExtrudedStructureStyleSettings.Apply(gameObjectOptions.ExtrudedStructureStyle);
      }

      if (ModeledStructureStyleSettings != null) {
        gameObjectOptions.ModeledStructureStyle =
            ModeledStructureStyleSettings.Apply(gameObjectOptions.ModeledStructureStyle);
      }
    }
  }
}
