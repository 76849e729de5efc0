// Stand-in for the Unity engine API: UnityEngine.Assertions.
namespace UnityEngine.Assertions
{
  public static class Assert
  {
    public static void IsTrue(bool condition, string message = null)
    {
      if (!condition)
      {
        Debug.LogError("Assertion failed. " + message);
      }
    }
  }
}
