// Stand-in for the Unity engine API: Application, Time, Debug, PlayerPrefs, SystemInfo, Screen, Resources
// and their enums. Data paths are folders on this machine: <UNITY_STANDIN_DATA or the temp folder>/
// unity-standin/persistent and .../cache. PlayerPrefs live in memory; Debug writes to the console.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace UnityEngine
{
  public enum RuntimePlatform
  {
    OSXEditor = 0,
    OSXPlayer = 1,
    WindowsPlayer = 2,
    WindowsEditor = 7,
    IPhonePlayer = 8,
    Android = 11,
    LinuxPlayer = 13,
    LinuxEditor = 16,
    WebGLPlayer = 17
  }

  public enum LogType
  {
    Error = 0,
    Warning = 2,
    Log = 3,
    Exception = 4
  }

  public enum StackTraceLogType
  {
    None = 0,
    ScriptOnly = 1
  }

  public static class Application
  {
    private static readonly Dictionary<LogType, StackTraceLogType> StackTraceTypes =
        new Dictionary<LogType, StackTraceLogType>();

    public static bool isPlaying => StandInHost.IsPlaying;
    public static bool isEditor => StandInHost.IsEditor;
    /// <summary>
    /// These three are fixed strings here, unlike Unity, which returns the project's bundle
    /// identifier and version and the running engine's version.
    /// </summary>
    public static string identifier => "com.example.standin";
    public static string unityVersion => "2019.4.0f1";
    public static string version => "1.0";

    /// <summary>
    /// Only the desktop members come out here, picked from the host OS and isEditor; unlike Unity,
    /// the mobile and WebGL values are never returned.
    /// </summary>
    public static RuntimePlatform platform =>
        OperatingSystem.IsWindows() ? (isEditor ? RuntimePlatform.WindowsEditor : RuntimePlatform.WindowsPlayer)
        : OperatingSystem.IsMacOS() ? (isEditor ? RuntimePlatform.OSXEditor : RuntimePlatform.OSXPlayer)
        : isEditor ? RuntimePlatform.LinuxEditor : RuntimePlatform.LinuxPlayer;

    public static string persistentDataPath => DataFolder("persistent");
    public static string temporaryCachePath => DataFolder("cache");

    private static string DataFolder(string leaf)
    {
      string root = Environment.GetEnvironmentVariable("UNITY_STANDIN_DATA");
      string path = string.IsNullOrEmpty(root)
          ? Path.Combine(Path.GetTempPath(), "unity-standin", leaf) : Path.Combine(root, leaf);
      Directory.CreateDirectory(path);
      return path;
    }

    public static StackTraceLogType GetStackTraceLogType(LogType logType) =>
        StackTraceTypes.TryGetValue(logType, out var type) ? type : StackTraceLogType.ScriptOnly;

    public static void SetStackTraceLogType(LogType logType, StackTraceLogType stackTraceType) =>
        StackTraceTypes[logType] = stackTraceType;
  }

  public static class Time
  {
    private const float MaximumDeltaTime = 1f / 3f;
    private static readonly Stopwatch Clock = Stopwatch.StartNew();
    private static float LastFrameStart = -1f;

    public static float realtimeSinceStartup => (float)Clock.Elapsed.TotalSeconds;
    public static float deltaTime { get; private set; }
    public static int frameCount { get; private set; }

    /// <summary>Called by StandInHost.Step: deltaTime is the real time since the last frame, capped.</summary>
    internal static void BeginFrame()
    {
      float now = realtimeSinceStartup;
      deltaTime = LastFrameStart < 0f ? 0.02f : Math.Min(now - LastFrameStart, MaximumDeltaTime);
      LastFrameStart = now;
      frameCount++;
    }

    internal static void Reset()
    {
      LastFrameStart = -1f;
      deltaTime = 0f;
      frameCount = 0;
    }
  }

  /// <summary>Writes to the console: logs to standard output, warnings and errors to standard error.</summary>
  public static class Debug
  {
    private static readonly object Lock = new object();

    private static void Write(LogType type, object message, Object context)
    {
      string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "Warning: " : "Error: ";
      string text = prefix + message + ((object)context != null ? " [" + context.name + "]" : "");
      lock (Lock)
      {
        (type == LogType.Log ? Console.Out : Console.Error).WriteLine(text);
      }
    }

    public static void Log(object message, Object context) => Write(LogType.Log, message, context);
    public static void LogWarning(object message, Object context = null) => Write(LogType.Warning, message, context);
    public static void LogError(object message, Object context = null) => Write(LogType.Error, message, context);
    public static void LogFormat(string format, params object[] args) => Write(LogType.Log, string.Format(format, args), null);
    public static void LogException(Exception exception) => Write(LogType.Exception, exception, null);
  }

  /// <summary>Keeps values in memory for the life of the process.</summary>
  public static class PlayerPrefs
  {
    private static readonly Dictionary<string, int> Values = new Dictionary<string, int>();

    public static int GetInt(string key, int defaultValue = 0)
    {
      lock (Values)
      {
        return Values.TryGetValue(key, out int value) ? value : defaultValue;
      }
    }

    public static void SetInt(string key, int value)
    {
      lock (Values)
      {
        Values[key] = value;
      }
    }

    internal static void DeleteAll()
    {
      lock (Values)
      {
        Values.Clear();
      }
    }
  }

  public static class SystemInfo
  {
    /// <summary>
    /// The machine name here, unlike Unity, which gives an identifier derived from the device's
    /// hardware.
    /// </summary>
    public static string deviceUniqueIdentifier => Environment.MachineName;
    public static string operatingSystem => Environment.OSVersion.ToString();
    /// <summary>
    /// The OS platform name here, unlike Unity, which gives the device's model.
    /// </summary>
    public static string deviceModel => Environment.OSVersion.Platform.ToString();
  }

  /// <summary>A screen the size of a common desktop display.</summary>
  public static class Screen
  {
    /// <summary>
    /// Fixed values here, unlike Unity, which reports the real display or window size and its
    /// density.
    /// </summary>
    public static int width => 1920;
    public static int height => 1080;
    public static float dpi => 96f;
  }

  public static class Resources
  {
    private static readonly Dictionary<(Type, string), Object> Builtin = new Dictionary<(Type, string), Object>();

    /// <summary>The engine's built-in assets; here a plain instance of the type, named as asked.</summary>
    public static T GetBuiltinResource<T>(string path) where T : Object
    {
      if (!Builtin.TryGetValue((typeof(T), path), out var resource))
      {
        resource = (Object)Activator.CreateInstance(typeof(T), true);
        resource.name = Path.GetFileNameWithoutExtension(path);
        Builtin[(typeof(T), path)] = resource;
      }
      return (T)resource;
    }

    public static T[] FindObjectsOfTypeAll<T>() where T : Object =>
        Object.Live.Concat(Builtin.Values).OfType<T>().Where(o => o != null).Distinct().ToArray();
  }
}
