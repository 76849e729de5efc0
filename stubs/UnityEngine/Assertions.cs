// Stand-in for the Unity engine API: UnityEngine.Assertions. Nothing calls it; it only gives the
// files' `using UnityEngine.Assertions` a namespace.
namespace UnityEngine.Assertions
{
  public static class Assert
  {
  }
}
