/*
 * Collects map usage metrics into one protobuf record, keeps it mirrored on disk, and periodically
 * sends it through a request sender. Each Log* method changes the shared LoggedMetrics record,
 * mostly followed by a rate-limited disk save, so metrics gathered before a sudden exit are
 * reloaded by the constructor. MaybeStartSendingLogs is a coroutine that waits until NextLogTime,
 * wraps the accumulated record in a LogEvent, swaps in a fresh record, saves that at once and
 * yields on the send. Send times are aligned to 15-minute boundaries shifted by a per-install seed
 * kept in PlayerPrefs, and Stop ends the running loop through a coroutine id.
 */
using Google.Maps.Event;
using Google.Maps.Logging.Exceptions;
using Google.Maps.Proto;
using Google.Maps.Util;
using Google.Protobuf;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using UnityEngine;

namespace Google.Maps.Logging
{
	/// <summary>
	/// Reached through GetInstance, which lazily builds one shared instance unless a test has
	/// replaced it.
	/// </summary>
	internal class LogsService : ILogsService
	{
		public static readonly TimeSpan LoggingInterval = TimeSpan.FromMinutes(15d);

		/// <summary>
		/// Id of the send loop allowed to keep running; zero means none is active, which both
		/// MaybeStartSendingLogs and Stop rely on.
		/// </summary>
		private int ActiveCoroutineId;
		/// <summary>
		/// Source of ids handed to send loops; it only grows, so a restarted loop never shares an
		/// id with a stale one still suspended.
		/// </summary>
		private int LastCoroutineId;
		private const string LoggingOffsetKey = "GoogleMapsLoggingOffset";
		/// <summary>
		/// UTC time of the next send; null until restored from a saved file or computed from the
		/// seed when the send loop first starts.
		/// </summary>
		private DateTime? NextLogTime = null;
		/// <summary>
		/// The record every Log* method writes into; replaced with a fresh one each time a batch is
		/// sent.
		/// </summary>
		private MuskClearcut LoggedMetrics = null;
		/// <summary>
		/// Numbers each built LogEvent in order, starting at 0 for each instance.
		/// </summary>
		private long CurrentSequencePosition = 0L;
		private readonly DiskLogSaver DiskLogSaver;

		/// <summary>
		/// Both this and TotalLoadingTimeStopwatch are started by the first LogLoadCall and each
		/// stops at its first matching event, so only the first load of an instance is measured.
		/// </summary>
		private Stopwatch FirstObjectStopwatch = null;
		private Stopwatch TotalLoadingTimeStopwatch = null;
		/// <summary>
		/// Measures the time between consecutive Load or Unload entries in LogLoadRegionCall.
		/// </summary>
		private Stopwatch LoadCallTimer = null;

		private readonly IClock Clock;

		private static ILogsService _SingletonInstance = null;
		/// <summary>
		/// When set before the instance is built, replaces the default metrics file location.
		/// </summary>
		private static string _FilePathForTesting = null;

		/// <summary>
		/// The log request sender that is used to send logs to Clearcut. 
		/// </summary>
		private readonly ILogRequestSender RequestSender;

		public LogsService (ILogRequestSender requestSender, IClock clock)
		{
			RequestSender = requestSender;
			Clock = clock;
			// The path is fixed here, so a test path must be set before this constructor runs.
			DiskLogSaver = new DiskLogSaver(GetLogsFilePath());

			// Check for previously queued logs (if the app closed suddenly during caching), and if there are
			// any, schedule sending them relative to the previously saved log time.
			DateTime lastSaveTimeUtc;
			LoggedMetrics = DiskLogSaver.Load(out lastSaveTimeUtc);
			if (LoggedMetrics == null)
			{
				LoggedMetrics = BuildMuskClearcut();
			}
			else if (lastSaveTimeUtc < Clock.Now())
			{
				// A reloaded backlog is sent one interval after its last save instead of on the
				// seeded schedule; a save time at or after now leaves NextLogTime null, so the
				// seeded schedule applies.
				NextLogTime = lastSaveTimeUtc + LoggingInterval;
			}
		}

		public static ILogsService GetInstance()
		{
			if (_SingletonInstance == null)
			{
				// The real clock and a retrying sender are used unless SetInstanceForTesting has
				// supplied another implementation.
				_SingletonInstance = new LogsService(new RetryingLogRequestSender(), new RealtimeClock(true));
			}
			return _SingletonInstance;
		}

		public static void SetInstanceForTesting(ILogsService logsService)
		{
			_SingletonInstance = logsService;
		}

		public static void SetFilePathForTesting(string path)
		{
			_FilePathForTesting = path;
		}

		private string GetLogsFilePath()
		{
			if (_FilePathForTesting != null)
			{
				return _FilePathForTesting;
			}
			// Kept under Unity's persistent data path so it survives app restarts.
			return Path.Combine(Application.persistentDataPath, "musk_metrics.dat");
		}

		public void LogFrameTimeInformation(int frameTimeMs, int gameObjectCount)
		{
			MuskClearcut.Types.FrameInformation frameInformation = new MuskClearcut.Types.FrameInformation
			{
				FrameTimeMs = frameTimeMs,
				GameObjectCount = gameObjectCount
			};

			// Frame samples accumulate in a list until the next send replaces the record.
			LoggedMetrics.FrameInformation.Add(frameInformation);
			DiskLogSaver.SaveRateLimited(LoggedMetrics);
		}

		public void LogNetworkLoadTime(int networkLoadTimeMs)
		{
			// Each load time is appended to the latest session, which is created if none exists
			// yet.
			GetLatestSessionInformation().NetworkLoadTimeMs.Add(networkLoadTimeMs);
			DiskLogSaver.SaveRateLimited(LoggedMetrics);
		}

		public void LogNetworkFailure()
		{
			GetLatestSessionInformation().NetworkFailuresCount++;
			DiskLogSaver.SaveRateLimited(LoggedMetrics);
		}

		/// <summary>
		/// Counts go to the latest session entry, created on demand by GetLatestSessionInformation.
		/// </summary>
		public void LogTileLoaded(bool fromNetwork)
		{
			if (fromNetwork)
			{
				GetLatestSessionInformation().TilesLoadedFromNetworkCount++;
			}
			else
			{
				GetLatestSessionInformation().TilesLoadedFromLocalCacheCount++;
			}
		}

		public void LogLoadCall()
		{
			// The first load call starts the initial load timer.
			if (FirstObjectStopwatch == null)
			{
				FirstObjectStopwatch = Stopwatch.StartNew();
				TotalLoadingTimeStopwatch = Stopwatch.StartNew();
				// Adds one session entry per instance, since the stopwatch stays non-null
				// afterwards; records started after a send have no sessions until
				// GetLatestSessionInformation adds one.
				LoggedMetrics.SessionInformation.Add(new MuskClearcut.Types.SessionInformation());
			}
		}

		public void LogGameObjectCreated()
		{
			// The IsRunning check makes only the first object after the first load call count;
			// later calls do nothing.
			if (FirstObjectStopwatch != null && FirstObjectStopwatch.IsRunning)
			{
				FirstObjectStopwatch.Stop();
				GetLatestSessionInformation().TimeToFirstGameObjectMs = (int)(FirstObjectStopwatch.ElapsedMilliseconds);
				DiskLogSaver.SaveRateLimited(LoggedMetrics);
			}
		}

		public void LogFinishedLoading()
		{
			// Same pattern: only the first finish after the first load call is recorded, as whole
			// milliseconds truncated to int.
			if (TotalLoadingTimeStopwatch != null && TotalLoadingTimeStopwatch.IsRunning)
			{
				TotalLoadingTimeStopwatch.Stop();
				GetLatestSessionInformation().TimeToFirstLoadCompleteMs = (int)(TotalLoadingTimeStopwatch.ElapsedMilliseconds);
				DiskLogSaver.SaveRateLimited(LoggedMetrics);
			}
		}

		public void LogLoadTimeFeatureInformation(TerrainOptions terrainOptions, int zoomLevel, bool enablePoliticalBoundaries, bool enableRoadLattice, bool enableIntersections)
		{
			if (terrainOptions != null)
			{
				// Terrain options are stored as a mesh resolution derived from meters per point
				// and zoom; null options leave any earlier terrain entry as it was.
				int maxResolution = TerrainUtils.MetersPerPointToMeshResolution(terrainOptions.TerrainMeshMetersPerPoint, zoomLevel);
				LoggedMetrics.FeatureUsage.TerrainOptions = new FeatureUsage.Types.TerrainOptions
				{
					TerrainMaxResolutionPixels = maxResolution
				};
			}


			// These flags overwrite the previous values, so the record holds the settings of the
			// latest load.
			LoggedMetrics.FeatureUsage.PoliticalBoundariesEnabled = enablePoliticalBoundaries;
			LoggedMetrics.FeatureUsage.RoadLatticeEnabled = enableRoadLattice;
			LoggedMetrics.FeatureUsage.IntersectionsEnabled = enableIntersections;
			DiskLogSaver.SaveRateLimited(LoggedMetrics);
		}

		public void LogMixedZoomInformation(int zoom, float foregroundDistance, float falloffDistance)
		{
			// Created on first use; later calls overwrite the same entry, and distances are
			// truncated to whole meters, e.g. 150.9 becomes 150.
			if (LoggedMetrics.FeatureUsage.MixedZoomOptions == null)
			{
				LoggedMetrics.FeatureUsage.MixedZoomOptions = new FeatureUsage.Types.MixedZoomOptions();
			}

			LoggedMetrics.FeatureUsage.MixedZoomOptions.ForegroundZoomLevel = zoom;
			LoggedMetrics.FeatureUsage.MixedZoomOptions.ForegroundDistanceMeters = (int)foregroundDistance;
			LoggedMetrics.FeatureUsage.MixedZoomOptions.FalloffDistanceMeters = (int)falloffDistance;
			DiskLogSaver.SaveRateLimited(LoggedMetrics);
		}

		public void LogFindPathInvocation(long elapsedTime, int nodeCount)
		{
			FeatureUsage.Types.FindPathInvocation findPathInvocation = new FeatureUsage.Types.FindPathInvocation
			{
				ProcessingTimeMs = (int)elapsedTime,
				ResultNodeCount = nodeCount
			};

			// Each invocation appends an entry, with elapsed time cast to int.
			LoggedMetrics.FeatureUsage.FindPathInvocations.Add(findPathInvocation);
			DiskLogSaver.SaveRateLimited(LoggedMetrics);
		}

		public void LogSnapToNodeInvocation(long elapsedTime)
		{
			FeatureUsage.Types.SnapToNodeInvocation snapToNodeInvocation =
				new FeatureUsage.Types.SnapToNodeInvocation
				{
					ProcessingTimeMs = (int)elapsedTime
				};

			LoggedMetrics.FeatureUsage.SnapToNodeInvocations.Add(snapToNodeInvocation);
			DiskLogSaver.SaveRateLimited(LoggedMetrics);
		}

		public void LogRegisterFencingRule()
		{
			// A counter rather than a list: each registration adds one.
			++LoggedMetrics.FeatureUsage.RegisterFencingRule;
			DiskLogSaver.SaveRateLimited(LoggedMetrics);
		}

		public void LogUnregisterFencingRule()
		{
			++LoggedMetrics.FeatureUsage.UnregisterFencingRule;
			DiskLogSaver.SaveRateLimited(LoggedMetrics);
		}

		public void LogEventRegistrationCounts(Events events)
		{
			// Both counters are created lazily, then every field is overwritten with current
			// listener totals, so the record holds a snapshot rather than a sum over calls. Only
			// the DidCreate counter carries an intersection count.
			if (LoggedMetrics.FeatureUsage.WillCreateCounter == null)
			{
				LoggedMetrics.FeatureUsage.WillCreateCounter =
					new FeatureUsage.Types.FeatureEventRegistrationCounter();
			}

			if (LoggedMetrics.FeatureUsage.DidCreateCounter == null)
			{
				LoggedMetrics.FeatureUsage.DidCreateCounter =
					new FeatureUsage.Types.FeatureEventRegistrationCounter();
			}

			LoggedMetrics.FeatureUsage.WillCreateCounter.ExtrudedStructureCount = events.ExtrudedStructureEvents.WillCreate.GetTotalListenerCount();
			LoggedMetrics.FeatureUsage.WillCreateCounter.ModeledStructureCount = events.ModeledStructureEvents.WillCreate.GetTotalListenerCount();
			LoggedMetrics.FeatureUsage.WillCreateCounter.SegmentCount = events.SegmentEvents.WillCreate.GetTotalListenerCount();
			LoggedMetrics.FeatureUsage.WillCreateCounter.GeometricRegionCount = events.RegionEvents.WillCreate.GetTotalListenerCount();
			LoggedMetrics.FeatureUsage.WillCreateCounter.AreaWaterCount = events.AreaWaterEvents.WillCreate.GetTotalListenerCount();
			LoggedMetrics.FeatureUsage.WillCreateCounter.LineWaterCount = events.LineWaterEvents.WillCreate.GetTotalListenerCount();

			LoggedMetrics.FeatureUsage.DidCreateCounter.ExtrudedStructureCount = events.ExtrudedStructureEvents.DidCreate.GetTotalListenerCount();
			LoggedMetrics.FeatureUsage.DidCreateCounter.ModeledStructureCount = events.ModeledStructureEvents.DidCreate.GetTotalListenerCount();
			LoggedMetrics.FeatureUsage.DidCreateCounter.SegmentCount = events.SegmentEvents.DidCreate.GetTotalListenerCount();
			LoggedMetrics.FeatureUsage.DidCreateCounter.GeometricRegionCount = events.RegionEvents.DidCreate.GetTotalListenerCount();
			LoggedMetrics.FeatureUsage.DidCreateCounter.AreaWaterCount = events.AreaWaterEvents.DidCreate.GetTotalListenerCount();
			LoggedMetrics.FeatureUsage.DidCreateCounter.LineWaterCount = events.LineWaterEvents.DidCreate.GetTotalListenerCount();
			LoggedMetrics.FeatureUsage.DidCreateCounter.IntersectionCount = events.IntersectionEvents.DidCreate.GetTotalListenerCount();

			DiskLogSaver.SaveRateLimited(LoggedMetrics);
		}

		public void LogLoadRegionCall(FeatureUsage.Types.LoadRegionCall.Types.CallType type)
		{
			// Groups consecutive calls into LoadRegionCall records: a record stays open until a
			// Load or Unload type is appended. For example, types A, B, Load produce one record
			// [A, B, Load], and the next call opens a new record.
			Google.Protobuf.Collections.RepeatedField<FeatureUsage.Types.LoadRegionCall> loadCalls = LoggedMetrics.FeatureUsage.LoadCalls;
			FeatureUsage.Types.LoadRegionCall currentCall = null;

			// If there is already a load call in-progress, do not start a new one.
			// Add an item to it to indicate the last call type. 
			if (loadCalls.Count > 0)
			{
				FeatureUsage.Types.LoadRegionCall lastCall = loadCalls[loadCalls.Count - 1];
				// Indexing is safe because every record gets its first type right after creation
				// below, so CallType is never empty here.
				FeatureUsage.Types.LoadRegionCall.Types.CallType lastType = lastCall.CallType[lastCall.CallType.Count - 1];
				bool isInProgress = lastType != FeatureUsage.Types.LoadRegionCall.Types.CallType.Load &&
					lastType != FeatureUsage.Types.LoadRegionCall.Types.CallType.Unload;

				if (isInProgress)
				{
					currentCall = loadCalls[loadCalls.Count - 1];
				}
			}

			// If there is no unfinished call, create a new one.
			if (currentCall == null)
			{
				// -1 means no earlier Load or Unload was timed; the first Load or Unload of this
				// instance keeps it.
				currentCall = new FeatureUsage.Types.LoadRegionCall() { TimeSinceLastLoadOrUnloadMs = -1 };
				loadCalls.Add(currentCall);
			}

			currentCall.CallType.Add(type);

			// Since calls can be nested, we must wait until the inner most call finishes.
			if (type == FeatureUsage.Types.LoadRegionCall.Types.CallType.Load ||
				type == FeatureUsage.Types.LoadRegionCall.Types.CallType.Unload)
			{
				if (LoadCallTimer != null)
				{
					// Time from the previous Load or Unload to this one, after which the timer
					// restarts; e.g. Load at 0 ms and Unload at 1200 ms store 1200 on the Unload's
					// record.
					currentCall.TimeSinceLastLoadOrUnloadMs = (int)(LoadCallTimer.ElapsedMilliseconds);
				}

				LoadCallTimer = Stopwatch.StartNew();
			}

			DiskLogSaver.SaveRateLimited(LoggedMetrics);
		}

		public void LogUncaughtException(ExceptionData exceptionData)
		{
		}

		public IEnumerator MaybeStartSendingLogs()
		{
			// A loop is already running, so a second start exits at once; after Stop the id is
			// zero and a new loop may start.
			if (ActiveCoroutineId != 0)
			{
				yield break;
			}

			int thisCoroutineId = ++LastCoroutineId;
			ActiveCoroutineId = thisCoroutineId;

			// If a previous app session had cached logs but didn't send them, use the previously specified NextLogTime.
			// This is in case the game exits unexpectedly between MapsService sessions, to avoid spamming servers with
			// analytics data.
			if (!NextLogTime.HasValue)
			{
				// The seed is made once per install and kept in PlayerPrefs, so the offset within
				// each interval stays the same across launches; -1 marks an unset value, and
				// Random.Next never returns a negative number.
				int persistedOffsetSeed = PlayerPrefs.GetInt(LoggingOffsetKey, -1);
				if (persistedOffsetSeed < 0)
				{
					persistedOffsetSeed = new System.Random().Next();
					PlayerPrefs.SetInt(LoggingOffsetKey, persistedOffsetSeed);
				}

				NextLogTime = CalculateNextLogTime(Clock.Now(), persistedOffsetSeed);
			}

			// Stop or a newer loop changes ActiveCoroutineId, and this loop exits at its next
			// check, including right after a wait.
			while (thisCoroutineId == ActiveCoroutineId)
			{
				DateTime now = Clock.Now();
				if (NextLogTime.HasValue && now < NextLogTime.GetValueOrDefault())
				{
					// The wait is the gap to NextLogTime, converted to float seconds.
					yield return Clock.WaitForSeconds((float)(NextLogTime.Value - now).TotalSeconds);
				}
				if (thisCoroutineId != ActiveCoroutineId)
				{
					break;
				}

				now = Clock.Now();

				// Skips missed slots so the next wait is under one interval, e.g. a slot at 10:05
				// checked at 10:40 moves to 10:50.
				while (NextLogTime != null && NextLogTime.GetValueOrDefault() < now)
				{
					NextLogTime = NextLogTime + LoggingInterval;
				}

				// The batch is serialized into the event, then a fresh record replaces it and is
				// written at once, so the file no longer holds the batch being sent.
				LogEvent logEvent = BuildLogEvent((int)EventCodes.MetricsLogEvent, 0, false, LoggedMetrics);
				LoggedMetrics = BuildMuskClearcut();
				DiskLogSaver.SaveNow(LoggedMetrics);

				// The loop resumes only after the sender's enumerator finishes.
				yield return RequestSender.SendLogRequest(BuildLogRequest(logEvent));
			}
		}

		public void Stop()
		{
			// Only clears the id; a running loop notices at its next check, after any current wait
			// or send.
			ActiveCoroutineId = 0;
		}

		private static MuskClearcut BuildMuskClearcut()
		{
			Google.Maps.VectorTile.V1.ClientInfo clientInfo = ClientInfoUtils.GetClientInfo();

			MuskClearcut.Types.Platform platform = (MuskClearcut.Types.Platform)clientInfo.Platform;
			// FeatureUsage is created here so Log* methods can write its fields without null
			// checks.
			return new MuskClearcut
			{
				PseudonymousId = clientInfo.UserId,
				ApplicationId = clientInfo.ApplicationId,
				ApplicationVersion = clientInfo.ApplicationVersion,
				Platform = platform,
				OperatingSystem = clientInfo.OperatingSystem,
				ClientVersion = clientInfo.ApiClient,
				DeviceModel = clientInfo.DeviceModel,
				FeatureUsage = new FeatureUsage()
			};
		}

		private LogRequest BuildLogRequest(LogEvent logEvent)
		{
			LogRequest logRequest;
			logRequest = new LogRequest
			{
				ClientInfo =
				new Google.Maps.Proto.ClientInfo
				{
					ClientType = ClientInfo.Types.ClientType.Android
				},
				RequestTimeMs = GetUnixEpochTimeMs(Clock.Now()),
				RequestUptimeMs = GetSystemUptimeMs(),
				LogSourceVal = LogRequest.Types.LogSource.Musk
			};
			logRequest.LogEvent.Add(logEvent);
			logRequest.LogEventDroppedCount = 0L;
			return logRequest;
		}

		private LogEvent BuildLogEvent(int eventCode, int eventFlowId, bool isUserInitiated, MuskClearcut loggedMetrics)
		{
			// Each event takes the next sequence number; the timezone offset is the local UTC
			// offset in whole seconds, e.g. 7200 at UTC+2.
			return new LogEvent
			{
				EventTimeMs = GetUnixEpochTimeMs(Clock.Now()),
				EventUptimeMs = GetSystemUptimeMs(),
				SequencePosition = CurrentSequencePosition++,
				EventCode = eventCode,
				EventFlowId = eventFlowId,
				IsUserInitiated = isUserInitiated,
				SourceExtension = loggedMetrics.ToByteString(),
				TimezoneOffsetSecondsVal = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).Ticks / TimeSpan.TicksPerSecond,
				InternalEvent = LogEvent.Types.InternalEvent.None // For clarity, explicitly specify field conventionally defined as enum default.
			};
		}

		private static long GetSystemUptimeMs()
		{
			return 0L;
		}

		/// <summary>
		/// Converts a time to milliseconds since the Unix epoch.
		/// </summary>
		/// <param name="time">Time to convert</param>
		/// <returns>Milliseconds representing time since the Unix epoch, ignoring leap seconds. </returns>
		[VisibleForTesting]
		internal static long GetUnixEpochTimeMs(DateTime time)
		{
			// The time's Kind is not checked, so local times are measured as if they were UTC.
			DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			// Example: 1970-01-01 00:00:01.5 gives 1500.
			long milliseconds = (time - epoch).Ticks / TimeSpan.TicksPerMillisecond;
			return milliseconds;
		}

		// (1) Get utcNow ticks
		// (2) Remove modulo so we know when the current interval started
		// (3) We add 'seed' so that the log requests become distributed a little
		// (4) Add whole intervals until the time is no longer in the past
		[VisibleForTesting]
		internal static DateTime CalculateNextLogTime(DateTime utcNow, int offsetSeed)
		{
			long newTicks = utcNow.Ticks;
			newTicks -= (utcNow.Ticks % LoggingInterval.Ticks);
			// Example: at 10:07 the interval start is 10:00; seed 300000 adds 300000 ms mod 15 min
			// = 5 min for 10:05, which is past, so one interval is added for 10:20. The product is
			// computed as long, so large seeds do not overflow.
			newTicks += (offsetSeed * TimeSpan.TicksPerMillisecond) % LoggingInterval.Ticks;
			while (newTicks < utcNow.Ticks)
			{
				newTicks += LoggingInterval.Ticks;
			}
			return new DateTime(newTicks, DateTimeKind.Utc);
		}

		[VisibleForTesting]
		internal MuskClearcut GetLoggedMetrics()
		{
			return LoggedMetrics;
		}

		private MuskClearcut.Types.SessionInformation GetLatestSessionInformation()
		{
			// Creates a session entry on demand, e.g. after a send replaced the record, so callers
			// always get an entry.
			if (LoggedMetrics.SessionInformation.Count == 0)
			{
				LoggedMetrics.SessionInformation.Add(new MuskClearcut.Types.SessionInformation());
			}

			return LoggedMetrics.SessionInformation[LoggedMetrics.SessionInformation.Count - 1];
		}

		private enum EventCodes
		{
			MetricsLogEvent = 0,
		}
	}
}
