using Google.Maps.Logging.Exceptions;
using Google.Maps.Proto;

namespace Google.Maps.Logging {
  /// <summary>
  /// Gathers usage data between sends; the Log methods only record values and do not send anything
  /// themselves.
  /// </summary>
  interface ILogsService {
    /// <summary>
    /// Starts sending logs (if logging is enabled). This may be called multiple times, so we only start one
    /// throttling coroutine.  All the information accumulated so far will be included with this next set of
    /// logs. 
    /// </summary>
    System.Collections.IEnumerator MaybeStartSendingLogs();

    /// <summary>
    /// Stop sending logs and clear the queue. This method does not send any more logs.
    /// </summary>
    void Stop();

    /// <summary>
    /// Record information to be included in the log request.
    /// </summary>
    /// <param name="frameTimeMs">Frame time in milliseconds.</param>
    void LogFrameTimeInformation(int frameTimeMs, int gameObjectCount);

    /// <summary>
    /// Record information to be included in the log request.
    /// </summary>
    /// <param name="networkLoadTimeMs">Network load time in milliseconds.</param>
    void LogNetworkLoadTime(int networkLoadTimeMs);

    /// <summary>
    /// Record whether a tile was fetched from the network or loaded from cache (memory or disk).
    /// </summary>
    void LogTileLoaded(bool fromNetwork);

    /// <summary>
    /// Increment the counter for network failures.
    /// </summary>
    void LogNetworkFailure();

    /// <summary>
    /// Records the feature options in force at load time, so the logs show which map layers were
    /// requested.
    /// </summary>
    void LogLoadTimeFeatureInformation(TerrainOptions terrainOptions, int zoomLevel,
      bool enablePoliticalBoundaries, bool enableRoadLattice, bool enableIntersections);

    /// <summary>
    /// Records the mixed zoom settings: the zoom level and the two distances that control how
    /// detail drops off.
    /// </summary>
    void LogMixedZoomInformation(int zoom, float foregroundDistance, float falloffDistance);

    /// <summary>
    /// elapsedTime is a long, so long searches do not overflow; nodeCount gives the size of the
    /// search.
    /// </summary>
    void LogFindPathInvocation(long elapsedTime, int nodeCount);

    void LogSnapToNodeInvocation(long elapsedTime);

    void LogRegisterFencingRule();

    void LogUnregisterFencingRule();

    /// <summary>
    /// Logs a call to LoadAreaAsync.
    /// </summary>
    void LogLoadCall();

    /// <summary>
    /// Logs that the map loading is done.
    /// </summary>
    void LogFinishedLoading();

    /// <summary>
    /// Called once for each created object, so the total count follows the number of calls.
    /// </summary>
    void LogGameObjectCreated();

    void LogEventRegistrationCounts(Event.Events events);

    void LogLoadRegionCall(FeatureUsage.Types.LoadRegionCall.Types.CallType type);

    /// <summary>
    /// Captured exception data goes into the next log request along with the other counters.
    /// </summary>
    void LogUncaughtException(ExceptionData exceptionData);
  }
}
