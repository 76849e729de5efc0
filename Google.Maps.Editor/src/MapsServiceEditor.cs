/*
 * Draws the custom Inspector for MapsService, and the same inspector edits several selected
 * objects at once. OnInspectorGUI pulls the serialized state, draws fields in a fixed order, and
 * writes any changes back. Related settings are grouped under collapsible sections whose open or
 * closed state lives in this editor's bool fields. Fields that may be absent from the serialized
 * object are checked before they are drawn, and some fields are greyed out unless a related toggle
 * is set.
 */
using UnityEditor;
using UnityEngine;

namespace Google.Maps
{
  /// <summary>
  /// Inspector UI for the MapsService MonoBehaviour
  /// </summary>
  [CustomEditor(typeof(MapsService))]
  [CanEditMultipleObjects]
  class MapsServiceEditor : Editor
  {
    /// <summary>
    /// Open or closed state of each foldout section; these are fields of the editor instance, not
    /// serialized MapsService data.
    /// </summary>
    private bool ShowNetworkSettings = false;
    private bool ShowGameObjectOptions = false;
    private bool ShowBasemapSortingOrderOptions = false;
    private bool ShowMapFeatureOptions = true;
    private bool ShowTerrainOptions = true;
    private bool ShowRoadLatticeOptions = true;


    /// <summary>
    /// Update must run before any field is drawn and ApplyModifiedProperties after the last one;
    /// without that pair, edits would show stale values or never reach the targets.
    /// </summary>
    public override void OnInspectorGUI()
    {
      serializedObject.Update();

      // Draw API key
      Color backupGUIColor = GUI.backgroundColor;
      // Tints the API key field red while it is empty, so a missing key stands out.
      GUI.backgroundColor = string.IsNullOrEmpty(
          serializedObject.FindProperty("ApiKey").stringValue)
          ? Color.red : backupGUIColor;
      EditorGUILayout.PropertyField(
          serializedObject.FindProperty("ApiKey"),
          new GUIContent("API Key"));
      // Restores the saved colour so that later controls are not tinted.
      GUI.backgroundColor = backupGUIColor;

      LineSeparator();

      EditorGUILayout.PropertyField(
          serializedObject.FindProperty("ZoomLevel"));

      EditorGUILayout.PropertyField(
          serializedObject.FindProperty("CountryProvider"));

      EditorGUILayout.PropertyField(
          serializedObject.FindProperty("LanguageCode"));

      LineSeparator();

      EditorGUILayout.PropertyField(
          serializedObject.FindProperty("MapPreviewOptions"), true);

      LineSeparator();

      // Map Feature Options
      Foldout(ref ShowMapFeatureOptions, "Map Feature Options", () =>
      {
        EditorGUILayout.PropertyField(
            serializedObject.FindProperty("EnableModeledStructures"));

        // Draws nothing if the serialized object has no such property.
        TryPropertyField(nameof(MapsService.EnablePoliticalFeatures));

        EditorGUILayout.PropertyField(
            serializedObject.FindProperty("EnablePrivateRoads"));

        // Intersections stay visible but are greyed out unless EnableRoadLattice is true.
        ConditionalPropertyField(nameof(MapsService.EnableIntersections), null, nameof(MapsService.EnableRoadLattice), true);

        // FindProperty returns null for a name that does not exist, so this check skips the field
        // instead of drawing a missing property.
        if (HasProperty(nameof(MapsService.EnableMercatorTiles)))
        {
          EditorGUILayout.PropertyField(
              serializedObject.FindProperty("EnableMercatorTiles"));
        }

        LineSeparator();

        // Terrain Options
        if (HasProperty(nameof(MapsService.EnableTerrain)))
        {
          Foldout(ref ShowTerrainOptions, "Terrain", () =>
          {
            EditorGUILayout.PropertyField(
                serializedObject.FindProperty("EnableTerrain"));

            // TerrainOptions and its children are drawn, but they are greyed out until
            // EnableTerrain is ticked.
            ConditionalPropertyField("TerrainOptions", null, nameof(MapsService.EnableTerrain), true);

          });
        }

        // Road Lattice Options
        Foldout(ref ShowRoadLatticeOptions, "Road Lattice", () =>
        {
          EditorGUILayout.PropertyField(
              serializedObject.FindProperty("EnableRoadLattice"));
        });

      });


      // Game Object Creation Options
      Foldout(ref ShowGameObjectOptions, "Game Object Options", () =>
      {
        EditorGUILayout.PropertyField(
            serializedObject.FindProperty("ObjectCreationFrameBudget"), true);

        EditorGUILayout.PropertyField(
            serializedObject.FindProperty("StaticBatching"));

        LineSeparator();

        // This section is nested inside Game Object Options, so its fields get two extra indent
        // levels.
        Foldout(ref ShowBasemapSortingOrderOptions, "Basemap Sorting Order Options", () =>
        {
          EditorGUILayout.PropertyField(
              serializedObject.FindProperty("MinBasemapSortingOrder"));

          EditorGUILayout.PropertyField(
              serializedObject.FindProperty("MaxBasemapSortingOrder"));

          EditorGUILayout.PropertyField(
              serializedObject.FindProperty("NonBasemapSortingOrder"));

        });

        LineSeparator();

        EditorGUILayout.PropertyField(
            serializedObject.FindProperty("MetadataOptions"), true);

      });

      LineSeparator();

      // Event Handling Options
      EditorGUILayout.PropertyField(
          serializedObject.FindProperty("_Events"), true);

      LineSeparator();


      // Network Options
      Foldout(ref ShowNetworkSettings, "Network Options", () =>
      {
        EditorGUILayout.PropertyField(
            serializedObject.FindProperty("NetworkPoolSize"),
            new GUIContent("Pool Size"));

        EditorGUILayout.PropertyField(
            serializedObject.FindProperty("NetworkTimeoutSeconds"),
            new GUIContent("Timeout Seconds"));

        EditorGUILayout.PropertyField(
            serializedObject.FindProperty("EnableDiagnostics"));
      });

      // Cache
      EditorGUILayout.PropertyField(
          serializedObject.FindProperty("_CacheOptions"), true);

      serializedObject.ApplyModifiedProperties();
    }

    /// <summary>
    /// The flag is passed by ref so that a click on the header is stored back in the caller's field
    /// and survives the next repaint. The body is drawn one indent level deeper, and the level is
    /// restored afterwards so that later fields keep their indentation.
    /// </summary>
    private void Foldout(ref bool isActive, string label, System.Action actionIfExpanded)
    {
      isActive = EditorGUILayout.Foldout(isActive, label, true);
      if (isActive)
      {
        EditorGUI.indentLevel++;
        actionIfExpanded();
        EditorGUI.indentLevel--;
      }
    }

    private bool HasProperty(string propertyName)
    {
      return serializedObject.FindProperty(propertyName) != null;
    }

    /// <summary>
    /// Draws the property with its children, inside a disabled group, whenever the bool property
    /// does not equal expectedValue. The method returns whether the field was enabled.
    /// </summary>
    private bool ConditionalPropertyField(string propertyName, GUIContent label, string conditionalBoolPropertyName, bool expectedValue)
    {
      SerializedProperty property = serializedObject.FindProperty(propertyName);
      SerializedProperty conditionalBoolProperty = serializedObject.FindProperty(conditionalBoolPropertyName);

      bool enabled = (conditionalBoolProperty.boolValue == expectedValue);

      EditorGUI.BeginDisabledGroup(!enabled);
      if (label != null)
      {
        EditorGUILayout.PropertyField(property, label, true);
      }
      else
      {
        EditorGUILayout.PropertyField(property, true);
      }
      EditorGUI.EndDisabledGroup();
      return enabled;
    }

    /// <summary>
    /// Returns false and draws nothing when the property is absent. Unlike
    /// ConditionalPropertyField, it draws without children.
    /// </summary>
    private bool TryPropertyField(string propertyName, GUIContent label = null)
    {
      SerializedProperty property = serializedObject.FindProperty(propertyName);
      if (property == null)
      {
        return false;
      }

      if (label != null)
      {
        EditorGUILayout.PropertyField(property, label);
      }
      else
      {
        EditorGUILayout.PropertyField(property);
      }

      return true;
    }

    /// <summary>
    /// Reserves a row of height plus thickness and fills a grey band of the given thickness at its
    /// middle.
    /// </summary>
    private void LineSeparator(float height = 8.0f, float thickness = 0.5f)
    {
      var controlRect = EditorGUILayout.GetControlRect(new GUILayoutOption[] { GUILayout.Height(height + thickness) });
      // With the defaults the row is 8.5 high and the band starts 8/2 - 0.5/2 = 3.75 below the
      // top. It therefore covers 3.75 to 4.25, centred at 4.
      controlRect = new Rect(controlRect.x, controlRect.y + height / 2 - thickness / 2, controlRect.width, thickness);
      EditorGUI.DrawRect(controlRect, new Color(0.4f, 0.4f, 0.4f));
    }
  }
}
