// Stand-in for the Unity engine API: the attributes scripts put on their classes and fields, and
// ISerializationCallbackReceiver. Only RequireComponent and ExecuteInEditMode/ExecuteAlways change
// what the stand-in does (see GameObject.AddComponent and StandInHost).
using System;

namespace UnityEngine
{
  [AttributeUsage(AttributeTargets.Field)]
  public sealed class SerializeField : Attribute
  {
  }

  public class PropertyAttribute : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
  public sealed class TooltipAttribute : PropertyAttribute
  {
    public readonly string tooltip;

    public TooltipAttribute(string tooltip)
    {
      this.tooltip = tooltip;
    }
  }

  [AttributeUsage(AttributeTargets.Field)]
  public sealed class RangeAttribute : PropertyAttribute
  {
    public readonly float min;
    public readonly float max;

    public RangeAttribute(float min, float max)
    {
      this.min = min;
      this.max = max;
    }
  }

  [AttributeUsage(AttributeTargets.Class)]
  public sealed class CreateAssetMenuAttribute : Attribute
  {
    public string menuName { get; set; }
    public string fileName { get; set; }
    public int order { get; set; }
  }

  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public sealed class RequireComponent : Attribute
  {
    public Type m_Type0;
    public Type m_Type1;
    public Type m_Type2;

    public RequireComponent(Type requiredComponent)
    {
      m_Type0 = requiredComponent;
    }

    public RequireComponent(Type requiredComponent, Type requiredComponent2) : this(requiredComponent)
    {
      m_Type1 = requiredComponent2;
    }

    public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3)
        : this(requiredComponent, requiredComponent2)
    {
      m_Type2 = requiredComponent3;
    }
  }

  [AttributeUsage(AttributeTargets.Class)]
  public sealed class ExecuteInEditMode : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Class)]
  public sealed class ExecuteAlways : Attribute
  {
  }

  public interface ISerializationCallbackReceiver
  {
    void OnBeforeSerialize();
    void OnAfterDeserialize();
  }
}

namespace UnityEngine.Serialization
{
  [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
  public sealed class FormerlySerializedAsAttribute : Attribute
  {
    public FormerlySerializedAsAttribute(string oldName)
    {
      this.oldName = oldName;
    }

    public string oldName { get; }
  }
}
