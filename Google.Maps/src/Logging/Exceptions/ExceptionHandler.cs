using Google.Maps.TileLoading;
using System;
using System.Reflection;
using System.Diagnostics;
using System.Collections;
using System.Text;
using System.Collections.Generic;

namespace Google.Maps.Logging.Exceptions {
/// <summary>
/// This class captures any uncaught exceptions thrown by the Maps SDK's code passed through its
/// wrapper methods.  It is carefully set up to only report SDK exceptions that cannot be traced to
/// user's code.
///
/// It follows this procedure:
/// 1. Converts the stack trace to a list of methods.
/// 2. For each method starting from the beginning:
///   A. If the method is user code, then return false because the exception does not represent
///      a bug in the Maps SDK.
///   B. If the method is an SDK method, then return true because all methods preceding SDK methods
///      in the stack trace were not user-code.
///   C. Continue to next method.
/// </summary>
/// <remarks>
/// In order to save space and network usage, the stack trace is truncated, so that only the first
/// few methods are sent.
/// </remarks>
internal static class ExceptionHandler {
  private const int StackTraceLimit = 3;

  public static readonly HashSet<AssemblyName> NonUserAssemblyNames;

  /// <summary>
  /// Every assembly the SDK references, plus the SDK itself, counts as non-user code; assemblies
  /// are compared by simple name only, ignoring version.
  /// </summary>
  static ExceptionHandler() {
    var referencedAssemblies = Assembly.GetExecutingAssembly().GetReferencedAssemblies();
    var nonUserAssemblies
      = new HashSet<AssemblyName>(referencedAssemblies, new AssemblyNameComparer());
    nonUserAssemblies.Add(Assembly.GetExecutingAssembly().GetName());
    NonUserAssemblyNames = nonUserAssemblies;
  }

  public static void Run(Action action) {
    try {
      action.Invoke();
    }
    catch (System.Exception exception) {
      OnUncaughtException(exception);
      // Reports and then rethrows with the original stack, so callers still see the exception
      // unchanged.
      throw;
    }
  }

  public static T Return<T>(Func<T> action) {
    try {
      return action.Invoke();
    }
    catch (System.Exception exception) {
      OnUncaughtException(exception);
      throw;
    }
  }

  /// <summary>
  /// Wraps a coroutine step by step; only MoveNext and Current are guarded, because a try with a
  /// catch cannot contain yield return.
  /// </summary>
  public static IEnumerator Return(IEnumerator enumerator) {
    while (true) {
      object result;
      try {
        if (!enumerator.MoveNext()) {
          break;
        }
        result = enumerator.Current;
      }
      catch (System.Exception exception) {
        OnUncaughtException(exception);
        throw;
      }

      yield return result;
    }
  }

  private static void OnUncaughtException(System.Exception exception) {
    var stackTrace = new StackTrace(exception);

    if(IsLoggable(exception, stackTrace)) {
      LogException(exception, stackTrace);
    }
  }

  public static void LogException(System.Exception exception, StackTrace stackTrace) {
    var regionInfo = new ExceptionData.CodeRegionInfo(CodeRegion.Unknown, isTopLevel: true);

    for (int i = 0; i < stackTrace.FrameCount; ++i) {
      var method = stackTrace.GetFrame(i).GetMethod();
      var codeRegion = CodeRegionAttribute.GetCodeRegion(method);

      if (codeRegion != CodeRegion.Unknown) {
        // IsTopLevel is true only when the tagged method is the frame that threw, index 0.
        bool isTopLevel = (i == 0);
        regionInfo = new ExceptionData.CodeRegionInfo(codeRegion, isTopLevel);
        break;
      }
    }

    var exceptionData = new ExceptionData(
        exceptionName: exception.GetType().Name,
        regionInfo: regionInfo,
        limitedStackTrace: BuildLimitedStackTrace(stackTrace)
    );

    LogsService.GetInstance().LogUncaughtException(exceptionData);
  }

  private static string[] BuildLimitedStackTrace(StackTrace stackTrace) {
    var stringBuilder = new StringBuilder();
    // Keeps at most StackTraceLimit (3) frames; a trace of 2 frames yields a 2-element array.
    int numFrames = UnityEngine.Mathf.Min(StackTraceLimit, stackTrace.FrameCount);
    var result = new string[numFrames];

    for (int i = 0; i < numFrames; ++i) {
      var method = stackTrace.GetFrame(i).GetMethod();

      if (!IsUserMethod(method)) {
        if (method.DeclaringType != null) {
          stringBuilder.Append(method.DeclaringType.FullName).Append('.');
        }
        stringBuilder.Append(method.Name);
      }
      else {
        // User method names are replaced so none of the app's own code names are reported.
        stringBuilder.Append("_USER_METHOD");
      }

      result[i] = stringBuilder.ToString();
      stringBuilder.Length = 0;
    }

    return result;
  }

  /// <summary>
  /// Walks frames from the throwing one outward: reaching an SDK method before any user method
  /// means the fault lies inside the SDK.
  /// </summary>
  private static bool IsLoggable(System.Exception exception, StackTrace stackTrace) {
    if (exception is IUserException || IsUserAssembly(exception.GetType().Assembly)) {
      return false;
    }

    for (int i = 0; i < stackTrace.FrameCount; ++i) {
      var method = stackTrace.GetFrame(i).GetMethod();

      // We have passed the SDK methods in the stack trace, and from this we
      // can deduce that the exception does not originate from user code.
      if (IsSDKMethod(method)) {
        break;
      }

      // One of the methods in the stack trace is from the user's code, and therefore
      // the exception is due to a bad API use, and is not a bug in the SDK.
      if (IsUserMethod(method)) {
        return false;
      }
    }

    return true;
  }

  private static bool IsUserAssembly(Assembly assembly) {
    return !NonUserAssemblyNames.Contains(assembly.GetName());
  }

  private static bool IsUserMethod(MethodBase method) {
    return (method.DeclaringType != null) && IsUserAssembly(method.DeclaringType.Assembly);
  }

  private static bool IsSDKMethod(MethodBase method) {
    return (method.DeclaringType != null) &&
           Assembly.GetExecutingAssembly().Equals(method.DeclaringType.Assembly);
  }

  private class AssemblyNameComparer : IEqualityComparer<AssemblyName> {
    public bool Equals(AssemblyName x, AssemblyName y) {
      if (x == null && y == null) {
        return true;
      }
      else if (x == null || y == null) {
        return false;
      }

      return x.Name.Equals(y.Name);
    }

    public int GetHashCode(AssemblyName assemblyName) {
      return assemblyName.Name.GetHashCode();
    }
  }
}

internal struct ExceptionData {
  public readonly string ExceptionName;
  public readonly CodeRegionInfo RegionInfo;
  public readonly string[] LimitedStackTrace;

  public ExceptionData(string exceptionName,
                       CodeRegionInfo regionInfo,
                       string[] limitedStackTrace) {
    ExceptionName = exceptionName;
    LimitedStackTrace = limitedStackTrace;
    RegionInfo = regionInfo;
  }

  internal struct CodeRegionInfo {
    public readonly CodeRegion CodeRegion;
    public readonly bool IsTopLevel;

    public CodeRegionInfo(CodeRegion codeRegion, bool isTopLevel) {
      CodeRegion = codeRegion;
      IsTopLevel = isTopLevel;
    }
  }
}
}
