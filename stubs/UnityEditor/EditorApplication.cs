// Stand-in for the Unity editor API (UnityEditor.EditorApplication, AssemblyReloadEvents,
// BuildPipeline, EditorUtility).
namespace UnityEditor
{
  public static class EditorApplication
  {
    public delegate void CallbackFunction();

    /// <summary>
    /// Called by the editor on every editor tick.
    /// </summary>
    public static CallbackFunction update;

    /// <summary>
    /// Asks for one more player-loop update outside play mode; the stand-in's host steps its
    /// frames itself, so this has nothing to do.
    /// </summary>
    public static void QueuePlayerLoopUpdate()
    {
    }
  }

  public static class AssemblyReloadEvents
  {
    public delegate void AssemblyReloadCallback();

    /// <summary>
    /// A field-like event: its backing field has the same name, which the runtime reads by
    /// reflection.
    /// </summary>
    public static event AssemblyReloadCallback beforeAssemblyReload;
  }

  public static class BuildPipeline
  {
    /// <summary>
    /// No player is ever built here.
    /// </summary>
    public static bool isBuildingPlayer
    {
      get { return false; }
    }
  }

  public static class EditorUtility
  {
    /// <summary>
    /// There is no one to press a button, so the dialog is recorded and answered as cancelled.
    /// </summary>
    public static bool DisplayDialog(string title, string message, string ok, string cancel)
    {
      DrawnControls.Add("Dialog", title, message, cancel);
      return false;
    }
  }
}
