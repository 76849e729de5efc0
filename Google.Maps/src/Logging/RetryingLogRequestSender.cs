using Google.Maps.Proto;
using Google.Maps.Util;
using Google.Protobuf;
using System.Collections;
using UnityEngine.Networking;

namespace Google.Maps.Logging
{
	/// <summary>
	/// A log request sender that is used to send log requests to Clearcut.
	/// This sender automatically retries using an exponential backoff.
	/// </summary>
	internal sealed class RetryingLogRequestSender : ILogRequestSender
	{
		/// <summary>
		/// The HTTP endpoint that every log request is posted to.
		/// </summary>
		private static readonly string ClearcutEndpoint = "https://play.googleapis.com/log";
		private static readonly float InitialRetryIntervalSeconds = 5.0f;
		private static readonly float MaxRetryIntervalSeconds = 900.0f;
		private static readonly int MaxAttempts = 50;


		public RetryingLogRequestSender()
		{
		}

		public IEnumerator SendLogRequest(LogRequest logRequest)
		{
			byte[] body = logRequest.ToByteArray();
			// Each request starts with a 5 s backoff, capped at 900 s (one logging interval), and
			// gives up after 50 attempts.
			return RetryingRequest.CreatePostRequest(ClearcutEndpoint, body, null, InitialRetryIntervalSeconds, MaxRetryIntervalSeconds, MaxAttempts, 30, 1f);
		}
	}
}
