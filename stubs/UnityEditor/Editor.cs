// Stand-in for the Unity editor API (UnityEditor.Editor): an inspector for one target object.
using System;
using System.Reflection;

namespace UnityEditor
{
  public class Editor : UnityEngine.Object
  {
    private SerializedObject _SerializedObject;

    public UnityEngine.Object target { get; private set; }

    public SerializedObject serializedObject
    {
      get { return _SerializedObject ?? (_SerializedObject = new SerializedObject(target)); }
    }

    public virtual void OnInspectorGUI()
    {
    }

    /// <summary>
    /// Makes the editor whose [CustomEditor] names the target's type, searching the loaded
    /// assemblies; null when none does.
    /// </summary>
    public static Editor CreateEditor(UnityEngine.Object targetObject)
    {
      foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
      {
        Type[] types;
        try
        {
          types = assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException e)
        {
          types = e.Types;
        }
        foreach (Type type in types)
        {
          if (type == null)
          {
            continue;
          }
          var attribute = type.GetCustomAttribute<CustomEditor>();
          if (attribute != null && typeof(Editor).IsAssignableFrom(type)
              && attribute.InspectedType == targetObject.GetType())
          {
            var editor = (Editor)Activator.CreateInstance(type, nonPublic: true);
            editor.target = targetObject;
            return editor;
          }
        }
      }
      // Unity gives a default inspector when no custom editor matches; this stub gives null.
      return null;
    }
  }

  [AttributeUsage(AttributeTargets.Class)]
  public sealed class CustomEditor : Attribute
  {
    internal readonly Type InspectedType;

    public CustomEditor(Type inspectedType)
    {
      InspectedType = inspectedType;
    }
  }

  [AttributeUsage(AttributeTargets.Class)]
  public sealed class CanEditMultipleObjects : Attribute
  {
  }
}
