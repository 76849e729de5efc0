// Stand-in for the Unity engine API: the attributes scripts put on their classes and fields, and
// ISerializationCallbackReceiver. Only RequireComponent and ExecuteInEditMode change what the
// stand-in does (see GameObject.AddComponent and StandInHost).
using System;

namespace UnityEngine
{
  [AttributeUsage(AttributeTargets.Field)]
  public sealed class SerializeField : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
  public sealed class TooltipAttribute : Attribute
  {
    public TooltipAttribute(string tooltip)
    {
    }
  }

  [AttributeUsage(AttributeTargets.Field)]
  public sealed class RangeAttribute : Attribute
  {
    public RangeAttribute(float min, float max)
    {
    }
  }

  [AttributeUsage(AttributeTargets.Class)]
  public sealed class CreateAssetMenuAttribute : Attribute
  {
    public string menuName { get; set; }
  }

  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public sealed class RequireComponent : Attribute
  {
    internal readonly Type RequiredType;

    public RequireComponent(Type requiredComponent)
    {
      RequiredType = requiredComponent;
    }
  }

  [AttributeUsage(AttributeTargets.Class)]
  public sealed class ExecuteInEditMode : Attribute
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
  /// <summary>Nothing uses it; it only gives the files' <c>using UnityEngine.Serialization</c> a namespace.</summary>
  [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
  public sealed class FormerlySerializedAsAttribute : Attribute
  {
  }
}
