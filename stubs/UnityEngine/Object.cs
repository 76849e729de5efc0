// Stand-in for the Unity engine API (UnityEngine.Object).
namespace UnityEngine
{
  public class Object
  {
  }
}
