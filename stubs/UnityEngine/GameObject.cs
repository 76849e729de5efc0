// Stand-in for the Unity engine API: GameObject, Component, Transform, Behaviour, MonoBehaviour,
// ScriptableObject. They hold their data for real; engine messages go through StandInHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
  public sealed class GameObject : Object
  {
    internal readonly List<Component> Components = new List<Component>();
    private bool ActiveSelf = true;
    private bool Dying;

    public Transform transform { get; private set; }
    /// <summary>
    /// Any int is kept here; Unity accepts only layers 0 to 31 and logs an error for any other
    /// value.
    /// </summary>
    public int layer { get; set; }

    public GameObject() : this(null)
    {
    }

    public GameObject(string name)
    {
      this.name = name ?? "New Game Object";
      transform = (Transform)AddComponent(typeof(Transform));
    }

    public bool activeSelf => ActiveSelf;

    public bool activeInHierarchy =>
        ActiveSelf && !Destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value)
    {
      if (value == ActiveSelf || Destroyed)
      {
        return;
      }
      bool was = activeInHierarchy;
      ActiveSelf = value;
      if (was != activeInHierarchy)
      {
        ActivationChanged(!was);
      }
    }

    /// <summary>Runs Awake/OnEnable or OnDisable down the hierarchy after activeInHierarchy flipped.</summary>
    internal void ActivationChanged(bool nowActive)
    {
      foreach (var component in Components.ToArray())
      {
        if (component is MonoBehaviour mb)
        {
          if (nowActive)
          {
            StandInHost.Activate(mb);
          }
          else
          {
            StandInHost.Deactivate(mb, true);
          }
        }
      }
      foreach (var child in transform.Children.ToArray())
      {
        if (child.gameObject.ActiveSelf)
        {
          child.gameObject.ActivationChanged(nowActive);
        }
      }
    }

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public Component AddComponent(Type type)
    {
      foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
      {
        if (GetComponent(required.RequiredType) == null)
        {
          AddComponent(required.RequiredType);
        }
      }
      Component component;
      GameObject outer = Component.Creating;
      Component.Creating = this;
      try
      {
        component = (Component)Activator.CreateInstance(type, true);
      }
      finally
      {
        Component.Creating = outer;
      }
      if (component is RectTransform rect && (object)transform != null && !(transform is RectTransform))
      {
        rect.TakeOver(transform);
        transform = rect;
      }
      if (component is MonoBehaviour mb && activeInHierarchy)
      {
        StandInHost.Activate(mb);
      }
      return component;
    }

    public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();
    public Component GetComponent(Type type) => Components.FirstOrDefault(type.IsInstanceOfType);
    public T[] GetComponents<T>() => Components.OfType<T>().ToArray();

    public T[] GetComponentsInChildren<T>(bool includeInactive = false)
    {
      var found = new List<T>();
      CollectInChildren(found, includeInactive);
      return found.ToArray();
    }

    private void CollectInChildren<T>(List<T> found, bool includeInactive)
    {
      if (!includeInactive && !activeInHierarchy)
      {
        return;
      }
      found.AddRange(Components.OfType<T>());
      foreach (var child in transform.Children)
      {
        child.gameObject.CollectInChildren(found, includeInactive);
      }
    }

    internal override void DestroyNow()
    {
      if (Destroyed || Dying)
      {
        return;
      }
      if (activeInHierarchy)
      {
        ActivationChanged(false);
      }
      DestroyTree();
      transform.Detach();
    }

    /// <summary>OnDestroy for this object's components, then its children; then all are gone.</summary>
    private void DestroyTree()
    {
      if (Dying)
      {
        return;
      }
      Dying = true;
      foreach (var component in Components.ToArray())
      {
        component.DestroyComponent();
      }
      foreach (var child in transform.Children.ToArray())
      {
        child.gameObject.DestroyTree();
      }
      Destroyed = true;
      Components.Clear();
    }
  }

  public class Component : Object
  {
    [ThreadStatic]
    internal static GameObject Creating;

    public GameObject gameObject { get; }

    public Component()
    {
      gameObject = Creating;
      gameObject?.Components.Add(this);
    }

    /// <summary>The GameObject's name, as in the engine.</summary>
    public override string name
    {
      get => (object)gameObject != null ? gameObject.name : base.name;
      set
      {
        if ((object)gameObject != null)
        {
          gameObject.name = value;
        }
        else
        {
          base.name = value;
        }
      }
    }

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);

    internal override void DestroyNow()
    {
      // Destroying a Transform quietly does nothing here; Unity also refuses it, but logs an error
      // saying the GameObject should be destroyed instead.
      if (Destroyed || this is Transform)
      {
        return;
      }
      DestroyComponent();
      gameObject?.Components.Remove(this);
    }

    /// <summary>OnDestroy (for a MonoBehaviour that woke), then gone.</summary>
    internal void DestroyComponent()
    {
      if (this is MonoBehaviour mb)
      {
        StandInHost.Deactivate(mb, true);
        if (mb.Awoken)
        {
          StandInHost.SendMessage(mb, "OnDestroy");
        }
      }
      Destroyed = true;
    }
  }

  public class Behaviour : Component
  {
    private bool Enabled = true;

    public bool enabled
    {
      get => Enabled;
      set
      {
        if (Enabled == value)
        {
          return;
        }
        Enabled = value;
        if (this is MonoBehaviour mb && (object)gameObject != null && gameObject.activeInHierarchy && !Destroyed)
        {
          if (value)
          {
            StandInHost.Activate(mb);
          }
          else
          {
            StandInHost.Deactivate(mb, false);
          }
        }
      }
    }
  }

  /// <summary>
  /// A script component. Its messages (Awake, OnEnable, Start, Update, OnPreCull, OnDisable, OnDestroy...)
  /// are found by name and called by <see cref="StandInHost"/>.
  /// </summary>
  public class MonoBehaviour : Behaviour
  {
    internal bool Awoken;
    internal bool Started;
    internal bool EnabledCalled;
    internal readonly List<Coroutine> Coroutines = new List<Coroutine>();

    public Coroutine StartCoroutine(IEnumerator routine)
    {
      if (!gameObject.activeInHierarchy)
      {
        Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
        return null;
      }
      return StandInHost.StartCoroutine(this, routine);
    }

    public void StopAllCoroutines()
    {
      foreach (var coroutine in Coroutines.ToArray())
      {
        coroutine.Stop();
      }
    }
  }

  public class ScriptableObject : Object
  {
    public static T CreateInstance<T>() where T : ScriptableObject
    {
      var instance = (T)Activator.CreateInstance(typeof(T), true);
      instance.name = "";
      StandInHost.SendMessage(instance, "Awake");
      StandInHost.SendMessage(instance, "OnEnable");
      return instance;
    }
  }

  public class Transform : Component, IEnumerable
  {
    internal Transform Parent;
    internal readonly List<Transform> Children = new List<Transform>();
    private Vector3 LocalPosition;
    internal Quaternion LocalRotation = Quaternion.identity;
    private Vector3 LocalScale = Vector3.one;

    public Transform parent
    {
      get => Parent;
      set => SetParent(value, true);
    }

    public void SetParent(Transform newParent, bool worldPositionStays)
    {
      if ((object)newParent == Parent)
      {
        return;
      }
      Vector3 worldPosition = position;
      Quaternion worldRotation = rotation;
      Vector3 worldScale = lossyScale;
      bool wasActive = gameObject.activeInHierarchy;
      Parent?.Children.Remove(this);
      Parent = newParent;
      newParent?.Children.Add(this);
      if (worldPositionStays)
      {
        position = worldPosition;
        rotation = worldRotation;
        Vector3 parentScale = Parent == null ? Vector3.one : Parent.lossyScale;
        LocalScale = new Vector3(Div(worldScale.x, parentScale.x), Div(worldScale.y, parentScale.y),
            Div(worldScale.z, parentScale.z));
      }
      if (wasActive != gameObject.activeInHierarchy)
      {
        gameObject.ActivationChanged(!wasActive);
      }
    }

    private static float Div(float a, float b) => b == 0f ? a : a / b;

    /// <summary>Takes the place of the object's first Transform (a RectTransform does this).</summary>
    internal void TakeOver(Transform old)
    {
      LocalPosition = old.LocalPosition;
      LocalRotation = old.LocalRotation;
      LocalScale = old.LocalScale;
      Parent = old.Parent;
      if (Parent != null)
      {
        Parent.Children[Parent.Children.IndexOf(old)] = this;
      }
      Children.AddRange(old.Children);
      Children.ForEach(child => child.Parent = this);
      gameObject.Components.Remove(old);
      gameObject.Components.Remove(this);
      gameObject.Components.Insert(0, this);
      old.Destroyed = true;
    }

    internal void Detach()
    {
      Parent?.Children.Remove(this);
      Parent = null;
    }

    public int childCount => Children.Count;
    public IEnumerator GetEnumerator() => Children.ToList().GetEnumerator();

    public Vector3 localPosition { get => LocalPosition; set => LocalPosition = value; }
    public Vector3 localScale { get => LocalScale; set => LocalScale = value; }

    public Vector3 position
    {
      get => Parent == null ? LocalPosition : Parent.TransformPoint(LocalPosition);
      set => LocalPosition = Parent == null ? value : Parent.InverseTransformPoint(value);
    }

    public Quaternion rotation
    {
      get => Parent == null ? LocalRotation : Parent.rotation * LocalRotation;
      set => LocalRotation = Parent == null ? value : Quaternion.Inverse(Parent.rotation) * value;
    }

    public Vector3 lossyScale => Parent == null ? LocalScale : Vector3.Scale(Parent.lossyScale, LocalScale);

    public Matrix4x4 localToWorldMatrix
    {
      get
      {
        var local = Matrix4x4.TRS(LocalPosition, LocalRotation, LocalScale);
        return Parent == null ? local : Parent.localToWorldMatrix * local;
      }
    }

    public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;

    public Vector3 TransformPoint(Vector3 point) => localToWorldMatrix.MultiplyPoint3x4(point);

    public Vector3 InverseTransformPoint(Vector3 point)
    {
      Vector3 p = Parent == null ? point : Parent.InverseTransformPoint(point);
      p = Quaternion.Inverse(LocalRotation) * (p - LocalPosition);
      return new Vector3(Div(p.x, LocalScale.x), Div(p.y, LocalScale.y), Div(p.z, LocalScale.z));
    }
  }
}
