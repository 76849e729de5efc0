// Stand-in for the Unity engine API: Object (the base of everything the engine owns), HideFlags.
using System;
using System.Collections.Generic;
using System.Linq;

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
