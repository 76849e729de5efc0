using System;
using System.Collections;
using System.Collections.Generic;
using Google.Maps.Logging;
using Google.Maps.Logging.Exceptions;
using Google.Maps.Proto;
using Google.Maps.TileLoading;
using Google.Maps.Util;

namespace Google.Maps.Logging {
  
// Its main use is as a set of fakes for unit testing.

/// <summary>
/// A fake <see cref="ILogRequestSender"/> used for tests to avoid sending actual HTTP requests to
/// the Metrics server.
/// </summary>
/// <seealso cref="ILogRequestSender"/>
internal sealed class FakeLogRequestSender : ILogRequestSender {
  /// <summary>
  /// The list of HTTP requests received by this <see cref="FakeLogRequestSender"/>.
  /// </summary>
  public readonly List<LogRequest> LogRequests = new List<LogRequest>();
  
  List<RequestListener> Listeners = new List<RequestListener>();

  /// Pretends to sending an HTTP request.
  /// <param name="request">The log request.</param>
  public IEnumerator SendLogRequest(LogRequest request) {
    LogRequests.Add(request);
    foreach (var listener in Listeners) {
      listener.Done = true;
    }
    Listeners = new List<RequestListener>();
    yield break;
  }

  /// <summary>
  /// The returned enumerator keeps a waiting coroutine suspended until the next SendLogRequest
  /// call.
  /// </summary>
  public IEnumerator WaitForRequest() {
    var listener = new RequestListener();
    Listeners.Add(listener);
    return listener;
  }

  private class RequestListener : IEnumerator {
    public bool Done;

    public bool MoveNext() {
      return !Done;
    }

    /// <summary>
    /// Resetting is not supported; a listener is used for a single wait.
    /// </summary>
    public void Reset() {
      throw new NotImplementedException();
    }

    public object Current { get { return null; } }
  }
}

/// A fake tile request logger that simply records logged values.
/// <seealso cref="ITileRequestLogger"/>
internal sealed class FakeRequestLogger : ITileRequestLogger, ILogger {
  public int NumCacheHits;
  public int NumNetworkErrors;
  public List<TimeSpan> NetworkRequestTimes = new List<TimeSpan>();

  /// Logs a successful get of a <see cref="DataRequestKey"/> from the network.
  public void LogSuccessfulTileRequest(TimeSpan networkRequestTime) {
    NetworkRequestTimes.Add(networkRequestTime);
  }

  /// Logs a hit when trying to load a <see cref="DataRequestKey"/> from the disk cache.
  public void LogLoadedTileFromDiskCache() {
    NumCacheHits++;
  }

  /// Logs attempting a network request for a <see cref="DataRequestKey"/> and the attempt
  /// failing.
  public void LogNetworkErrorWhenLoadingTileFromServer() {
    NumNetworkErrors++;
  }
}

/// <summary>
/// Every member is virtual and does nothing, so tests can subclass it and override only the calls
/// they want to check.
/// </summary>
internal class FakeLogsService : ILogsService {
  public virtual void LogFrameTimeInformation(int frameTimeMs, int gameObjectCount) {}
  public virtual void LogNetworkLoadTime(int networkLoadTimeMs) {}
  public virtual void LogNetworkFailure() {}
  public virtual void LogTileLoaded(bool fromNetwork) {}

  public virtual void LogLoadTimeFeatureInformation(TerrainOptions terrainOptions,
                                                    int zoomLevel,
                                                    bool enablePoliticalBoundaries,
                                                    bool enableRoadLattice,
                                                    bool enableIntersections) {}

  public virtual void LogMixedZoomInformation(int zoom,
                                              float foregroundDistance,
                                              float falloffDistance) {}

  public virtual void LogFindPathInvocation(long elapsedTime, int nodeCount) {}
  public virtual void LogSnapToNodeInvocation(long elapsedTime) {}
  public virtual void LogRegisterFencingRule() {}
  public virtual void LogUnregisterFencingRule() {}
  public virtual void LogLoadCall() {}
  public virtual void LogFinishedLoading() {}
  public virtual void LogGameObjectCreated() {}
  public virtual void LogEventRegistrationCounts(Event.Events events) {}

  public virtual void LogLoadRegionCall(FeatureUsage.Types.LoadRegionCall.Types.CallType type) {}

  public virtual void LogUncaughtException(ExceptionData exceptionData) {}

  public virtual IEnumerator MaybeStartSendingLogs() { yield break; }
  public virtual void Stop() {}
}
}
