// Stand-in for the Unity engine API: the immediate-mode GUI types (UnityEngine.GUI, GUIContent,
// GUILayout, GUILayoutOption) that only the editor files use; kept with the editor stand-in.
namespace UnityEngine
{
  public static class GUI
  {
    public static Color backgroundColor = Color.white;
  }

  public class GUIContent
  {
    public string text;

    public GUIContent(string text)
    {
      this.text = text;
    }
  }

  public sealed class GUILayoutOption
  {
    internal readonly float Height;

    internal GUILayoutOption(float height)
    {
      Height = height;
    }
  }

  public static class GUILayout
  {
    public static GUILayoutOption Height(float height)
    {
      return new GUILayoutOption(height);
    }
  }
}
