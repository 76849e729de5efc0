namespace Google.Maps.Util.DebugUtility
{
    /// <summary>
    /// The logging calls of the SDK's own diagnostics (e.g. <see cref="SimpleBenchmarker"/>),
    /// written to the Unity log.
    /// </summary>
    internal static class Debug
    {
        public static void LogFormat(string format, params object[] args)
        {
            UnityEngine.Debug.LogFormat(format, args);
        }
    }
}
