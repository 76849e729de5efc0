using UnityEngine;

namespace Google.Maps.Util.Debugging
{
    /// <summary>
    /// Writes the SDK's log messages to the Unity log, each prefixed with its
    /// <see cref="LogCode.Code"/>.
    /// </summary>
    internal static class GDebug
    {
        public static void Log(LogCode.Code code, string message, Object context = null)
        {
            Debug.Log(Format(code, message), context);
        }

        public static void LogWarning(LogCode.Code code, string message, Object context = null)
        {
            Debug.LogWarning(Format(code, message), context);
        }

        public static void LogError(LogCode.Code code, string message, Object context = null)
        {
            Debug.LogError(Format(code, message), context);
        }

        private static string Format(LogCode.Code code, string message)
        {
            return string.Format("[{0}] {1}", code, message);
        }
    }
}
