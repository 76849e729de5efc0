// Stand-in for the Unity editor API (UnityEditor.Editor).
namespace UnityEditor
{
  public class Editor : UnityEngine.Object
  {
  }
}
