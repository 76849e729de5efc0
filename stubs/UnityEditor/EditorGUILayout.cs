// Stand-in for the Unity editor API (UnityEditor.EditorGUILayout / EditorGUI): nothing is drawn on
// a screen; each control is written to DrawnControls so a host can print or check it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEditor
{
  /// <summary>
  /// One control drawn by the stand-in GUI.
  /// </summary>
  public sealed class DrawnControl
  {
    public string Kind;
    public string Name;
    public string Label;
    public object Value;
    public bool Enabled;
    public int Indent;
    public Color BackgroundColor;

    public override string ToString()
    {
      return string.Format("{0}{1} {2}{3}{4}{5}", new string(' ', 2 * Indent), Kind, Label ?? Name,
          Kind == "PropertyField" ? " = " + (Value ?? "null") : Kind == "Foldout" && !(bool)Value ? " (closed)" : "",
          Enabled ? "" : " (disabled)",
          BackgroundColor == Color.white ? "" : " background " + BackgroundColor);
    }
  }

  /// <summary>
  /// What the stand-in GUI has drawn, in order.
  /// </summary>
  public static class DrawnControls
  {
    public static readonly List<DrawnControl> All = new List<DrawnControl>();

    /// <summary>
    /// Labels of foldouts the user clicks: each one drawn next toggles, as after a click.
    /// </summary>
    public static readonly HashSet<string> Clicks = new HashSet<string>();

    internal static void Add(string kind, string name, string label, object value)
    {
      All.Add(new DrawnControl
      {
        Kind = kind, Name = name, Label = label, Value = value, Enabled = EditorGUI.DisabledDepth == 0,
        Indent = EditorGUI.indentLevel, BackgroundColor = GUI.backgroundColor
      });
    }
  }

  public static class EditorGUILayout
  {
    public static bool PropertyField(SerializedProperty property, params GUILayoutOption[] options)
    {
      return PropertyField(property, null, false, options);
    }

    public static bool PropertyField(SerializedProperty property, bool includeChildren,
        params GUILayoutOption[] options)
    {
      return PropertyField(property, null, includeChildren, options);
    }

    public static bool PropertyField(SerializedProperty property, GUIContent label,
        params GUILayoutOption[] options)
    {
      return PropertyField(property, label, false, options);
    }

    /// <summary>
    /// Like Unity, a null property is an error.
    /// </summary>
    public static bool PropertyField(SerializedProperty property, GUIContent label, bool includeChildren,
        params GUILayoutOption[] options)
    {
      if (property == null)
      {
        throw new ArgumentNullException("property");
      }
      DrawnControls.Add("PropertyField", property.name, label == null ? null : label.text, property.Value);
      return false;
    }

    public static bool Foldout(bool foldout, string content, bool toggleOnLabelClick)
    {
      if (DrawnControls.Clicks.Remove(content))
      {
        foldout = !foldout;
      }
      DrawnControls.Add("Foldout", content, null, foldout);
      return foldout;
    }

    public static Rect GetControlRect(params GUILayoutOption[] options)
    {
      float height = 18f;
      foreach (GUILayoutOption option in options)
      {
        height = option.Height;
      }
      return new Rect(0f, 0f, 0f, height);
    }
  }

  public static class EditorGUI
  {
    public static int indentLevel;

    internal static int DisabledDepth;

    public static void BeginDisabledGroup(bool disabled)
    {
      // Once disabled, everything nested stays disabled.
      if (disabled || DisabledDepth > 0)
      {
        DisabledDepth++;
      }
    }

    public static void EndDisabledGroup()
    {
      if (DisabledDepth > 0)
      {
        DisabledDepth--;
      }
    }

    public static void DrawRect(Rect rect, Color color)
    {
      DrawnControls.Add("Rect", null, null, rect);
    }
  }
}
