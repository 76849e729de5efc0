/*
 * Builds a tile request URL and runs a coroutine that issues one GET request per attempt, holding
 * a slot from the shared network slot pool only while that request runs. A 200 response passes the
 * body, and a TTL taken from the cache-control max-age directive, to the LoadTileResult. Any other
 * response raises a load-error event whose handlers can change the retry decision, timeout and
 * delay. Retries wait with jittered, doubling delays. A 403 carrying the
 * unsupported-client-version status message sets a flag that makes every later request from this
 * instance fail at once, and coroutine shutdown releases all slots.
 */
namespace Google.Maps.TileLoading
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Google.Maps.Coord;
	using Google.Maps.Event;
	using Google.Maps.Logging;
	using Google.Maps.Rpc;
	using Google.Maps.Util;
	using Google.Protobuf;

    /// <summary>
    /// Executes tile producer logic (which does HTTP requests to the
    /// server) and returns results.
    /// </summary>
    internal class ProtoTileProducer : ITileProducer, ICoroutineStarterListener
	{
        internal const string UnsupportedClientVersionMessage =
            "Unsupported client version.";

        /// <summary>
        /// Static and shared by all instances; used only to add jitter to retry waits.
        /// </summary>
        private static readonly System.Random Random = new System.Random();
		private readonly bool UseHttp;
		private readonly string VectorTileApiHostName;
		private readonly string EscapedApiKey;
		private readonly IUrlBuilder UrlBuilder;
		private readonly MapEvents MapEvents;
		private readonly ITileRequestLogger RequestLogger;
		private readonly NetworkSlotPool NetworkSlotPool;
		private readonly int TimeoutSeconds;
		private readonly IRequestFactory RequestFactory;
		private readonly IClock Clock;
		/// <summary>
		/// Built lazily by GetRequestHeaders and then reused for every request.
		/// </summary>
		private Dictionary<string, string> RequestHeaders = null;
		/// <summary>
		/// Never cleared once set, so every later PerformHttpTileRequest calls result.Error()
		/// before touching the network.
		/// </summary>
		private bool KillSwitchEnabled = false;

		public ProtoTileProducer(
			ICoroutineStarter coroutineStarter,
			string vectorTileApiHostName,
			bool useHttp,
			string apiKey,
			NetworkSlotPool networkSlotPool,
			int networkTimeoutSeconds,
			IUrlBuilder urlBuilder,
			MapEvents mapEvents,
			ITileRequestLogger requestLogger,
			IRequestFactory requestFactory,
			IClock clock)
		{
			// Registration lets OnCoroutineShutdown release the pool's slots.
			coroutineStarter.AddCoroutineStarterListener(this);

			this.VectorTileApiHostName = vectorTileApiHostName;
			this.UseHttp = useHttp;
			// The key is escaped once here and passed to the URL builder for every request.
			this.EscapedApiKey = Uri.EscapeUriString(apiKey);
			this.UrlBuilder = urlBuilder;
			this.MapEvents = mapEvents;
			this.NetworkSlotPool = networkSlotPool;
			this.TimeoutSeconds = networkTimeoutSeconds;
			this.RequestLogger = requestLogger;
			this.RequestFactory = requestFactory;
			this.Clock = clock;
		}

		// Coroutine to produce a tile result.
		//
		// Produce a tile by issuing the proper HTTP request
		// and returning the TileResult
		// If the request currently fails for whatever reason,
		// the request is retried. It is retried 3 times. In
		// addition the timeout is doubled upon each timeout.
		// between each retry, we wait a given number of seconds
		// (defined by delaySeconds). This number is also
		// doubled each time.
		public IEnumerator ProduceTile(TileParameters tileParams, string versionId, LoadTileResult result)
		{
			var url = this.UrlBuilder.BuildRequestUrl(tileParams, versionId, this.UseHttp, this.VectorTileApiHostName, this.EscapedApiKey);
			return this.PerformHttpTileRequest(url, tileParams.Coord, result);
		}

		private IEnumerator PerformHttpTileRequest(string url, TileCoord coord, LoadTileResult result)
		{
			// The delay doubles after each wait and is multiplied by a random factor in [1, 2):
			// the first retry waits 1 to 2 seconds, the second 2 to 4.
			var delaySeconds = 1.0f;
			var attempts = 1;
			var timeoutSeconds = TimeoutSeconds;

			if (KillSwitchEnabled)
			{
				result.Error();
				yield break;
			}

			while (true)
			{
				if (result.AbortIfCancelled())
				{
					yield break;
				}

				// With no free slot, the coroutine yields one frame and loops again without
				// counting an attempt, so cancellation is still checked while waiting.
				if (!NetworkSlotPool.TryAcquireSlot())
				{
					yield return null;
					continue;
				}
				long responseCode;
				string errorMessage;
				bool isRetriable;
				ErrorArgs.DetailedErrorEnum detailedError;
				try
				{
					RequestBase request = RequestFactory.createGetRequest(url, GetRequestHeaders(), timeoutSeconds);
					var requestStopwatch = System.Diagnostics.Stopwatch.StartNew();
					// Yielding the request lets the coroutine runner resume this method only after
					// the request completes.
					yield return request;
					requestStopwatch.Stop();

					// Returning here, or breaking on success below, still runs the finally block,
					// so the slot is always released.
					if (result.AbortIfCancelled())
					{
						yield break;
					}

					responseCode = request.ResponseCode;
					if (responseCode == 200)
					{
						result.Return(request.Response, ProtoTileProducer.GetTtl(request));
						RequestLogger.LogSuccessfulTileRequest(requestStopwatch.Elapsed);
						break;
					}
					else
					{
						errorMessage = request.Error;
						// Errors are retriable by default; only the unsupported-client-version
						// case turns this off.
						isRetriable = true;
						detailedError = ErrorArgs.HttpCodeToDetailedError(request.ResponseCode);

						// Maps Platform specific errors can be included in the response body. These are suitable to
						// be shown to the app developer for debugging and troubleshooting purposes.
						if (responseCode >= 400 && responseCode <= 599)
						{
							try
							{
								// The body is read as an RPC Status; a body that fails to parse is
								// ignored and the HTTP error text is kept.
								var rpcStatus = Status.Parser.ParseFrom(request.Response);
								if (!String.IsNullOrEmpty(rpcStatus.Message))
								{
									if (string.IsNullOrEmpty(errorMessage))
									{
										errorMessage = rpcStatus.Message;
									}
									else
									{
										errorMessage = errorMessage + ": " + rpcStatus.Message;
									}
									if (responseCode == 403 && rpcStatus.Message.Equals(UnsupportedClientVersionMessage))
									{
										detailedError = ErrorArgs.DetailedErrorEnum.UnsupportedClientVersion;
										isRetriable = false;
										KillSwitchEnabled = true;
									}
								}
							}
							catch (InvalidProtocolBufferException)
							{
							}
						}
						else if (responseCode == 0)
						{
							RequestLogger.LogNetworkErrorWhenLoadingTileFromServer();
							// Response code 0 is treated as a network failure, and the timeout
							// doubles, e.g. 10 to 20 seconds, unless a load-error handler
							// overrides it.
							timeoutSeconds *= 2;
						}
					}
				}
				finally
				{
					NetworkSlotPool.ReleaseSlot();
				}

				// An error occurred. Retry?
				bool retry = isRetriable && (attempts <= 3);
				// A retry is proposed while attempts is 1 to 3, so by default a retriable failure
				// allows up to four requests in total. Handlers may change Retry, TimeoutSeconds
				// and DelaySeconds, which are read back below.
				var errorArgs = new MapLoadErrorArgs(responseCode, detailedError, errorMessage, attempts, isRetriable, retry, timeoutSeconds, delaySeconds, coord);
				this.MapEvents.InvokeLoadError(errorArgs);
				if (!errorArgs.Retry)
				{
					result.Error();
					yield break;
				}
				timeoutSeconds = errorArgs.TimeoutSeconds;
				delaySeconds = errorArgs.DelaySeconds;

				if (detailedError == ErrorArgs.DetailedErrorEnum.OutOfQuota)
				{
					// The out-of-quota cap applies before jitter, so that wait is at most 60
					// seconds; it is applied again on each such failure after doubling.
					delaySeconds = Math.Min(delaySeconds, 30);
				}

				// Back up a little before retrying
				yield return Clock.WaitForSeconds(delaySeconds * (1.0f + ((float)Random.NextDouble())));
				delaySeconds *= 2.0f;
				attempts++;
			}
		}

		[VisibleForTesting]
		internal Dictionary<string, string> GetRequestHeaders()
		{
			if (this.RequestHeaders == null)
			{
				// The copy keeps the added client-info header out of the shared platform header
				// dictionary.
				this.RequestHeaders = new Dictionary<string, string>(NetworkParameters.PlatformRequestHeaders);
                this.RequestHeaders["X-VectorTile-ClientInfo"] = ClientInfoUtils.BuildClientInfoString();
			}

			return this.RequestHeaders;
		}

		private static TimeSpan? GetTtl(RequestBase request)
		{
			string cacheControlString;
			if (request.ResponseHeaders == null || !request.ResponseHeaders.TryGetValue("cache-control", out cacheControlString))
			{
				return null;
			}

			// For "public, max-age=3600", "public" has no '=' and is skipped, and " max-age=3600"
			// gives the trimmed name "max-age" and a TTL of 3600 seconds.
			var directives = cacheControlString.Split(',');
			foreach (string directive in directives)
			{
				var assignmentIdx = directive.IndexOf('=');
				if (assignmentIdx < 0)
				{
					continue;
				}
				var directiveName = directive.Substring(0, assignmentIdx).Trim();
				if (!directiveName.ToLower().Equals("max-age"))
				{
					continue;
				}
				try
				{
					// An unparsable value is swallowed and the scan moves on, so the first
					// parsable max-age wins.
					var seconds = float.Parse(directive.Substring(assignmentIdx + 1));
					return TimeSpan.FromSeconds(seconds);
				}
				catch (FormatException)
				{
				}
				catch (OverflowException)
				{
				}
			}
			// Null here means no cache-control header or no usable max-age directive.
			return null;
		}

		public void OnCoroutineShutdown()
		{
			// Release all slots so that pending requests will be aborted.
			this.NetworkSlotPool.ReleaseAllSlots();
		}

		public void OnCoroutineStartup() { }
	}
}
