// Stand-in for the Unity engine API: Object (the base of everything the engine owns, Instantiate), HideFlags.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  [Flags]
  public enum HideFlags
  {
    HideInHierarchy = 1,
    HideInInspector = 2
  }

  /// <summary>
  /// An engine-owned object. Once destroyed it compares equal to null, as in the engine.
  /// Scene objects (GameObjects, components, scriptable objects) are listed so that
  /// FindObjectsOfType and <see cref="StandInHost"/> can find them.
  /// </summary>
  public class Object
  {
    internal static readonly List<Object> Live = new List<Object>();
    internal bool Destroyed;

    public virtual string name { get; set; }
    public HideFlags hideFlags { get; set; }

    public Object()
    {
      if (this is GameObject || this is Component || this is ScriptableObject)
      {
        Live.Add(this);
      }
    }

    public override string ToString() => (name ?? "") + " (" + GetType().FullName + ")";

    private static bool Same(Object a, Object b) =>
        (object)a == null ? (object)b == null || b.Destroyed : (object)b == null ? a.Destroyed : ReferenceEquals(a, b);

    public static bool operator ==(Object a, Object b) => Same(a, b);
    public static bool operator !=(Object a, Object b) => !Same(a, b);
    public override bool Equals(object other) => other is Object o ? Same(this, o) : other == null && Destroyed;

    /// <summary>Destroys at the end of the current frame (see <see cref="StandInHost.Step"/>).</summary>
    public static void Destroy(Object obj)
    {
      if (obj != null)
      {
        StandInHost.QueueDestroy(obj);
      }
    }

    public static void DestroyImmediate(Object obj)
    {
      if (obj != null)
      {
        obj.DestroyNow();
      }
    }

    /// <summary>Tears the object down; GameObject and Component extend this.</summary>
    internal virtual void DestroyNow()
    {
      if (!Destroyed)
      {
        Destroyed = true;
        if (this is ScriptableObject so)
        {
          StandInHost.SendMessage(so, "OnDisable");
          StandInHost.SendMessage(so, "OnDestroy");
        }
      }
    }

    /// <summary>
    /// A copy of the GameObject, with no parent: copies of its components (their fields copied) and of its
    /// children, recursively. The copy is active if the original is; its scripts wake once it is whole.
    /// </summary>
    public static GameObject Instantiate(GameObject original)
    {
      GameObject copy = Copy(original);
      copy.name = original.name + "(Clone)";
      copy.SetActive(original.activeSelf);
      return copy;
    }

    private static GameObject Copy(GameObject original)
    {
      var copy = new GameObject(original.name);
      copy.SetActive(false);
      copy.layer = original.layer;
      copy.transform.localPosition = original.transform.localPosition;
      copy.transform.LocalRotation = original.transform.LocalRotation;
      copy.transform.localScale = original.transform.localScale;
      foreach (var component in original.Components.Where(c => !(c is Transform)).ToArray())
      {
        Component clone = copy.AddComponent(component.GetType());
        for (Type type = component.GetType();
            type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component);
            type = type.BaseType)
        {
          foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
              | BindingFlags.DeclaredOnly))
          {
            field.SetValue(clone, field.GetValue(component));
          }
        }
        if (component is Behaviour behaviour)
        {
          ((Behaviour)clone).enabled = behaviour.enabled;
        }
      }
      foreach (var child in original.transform.Children.ToArray())
      {
        GameObject childCopy = Copy(child.gameObject);
        childCopy.transform.SetParent(copy.transform, false);
        childCopy.SetActive(child.gameObject.activeSelf);
      }
      return copy;
    }

    public static void DontDestroyOnLoad(Object target)
    {
    }

    /// <summary>Live, active scene objects of the type (components of inactive objects excluded).</summary>
    public static T[] FindObjectsOfType<T>() where T : Object => Live.OfType<T>().Where(o => !o.Destroyed
        && (!(o is Component c) || ((object)c.gameObject != null && c.gameObject.activeInHierarchy))
        && (!(o is GameObject g) || g.activeInHierarchy)).ToArray();

    public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
  }
}
