/*
 * Samples frame time and the map's game object count every 30 to 35 seconds and hands them to the
 * shared LogsService. The MonoBehaviour wires Unity's frame delta and the MapsService object count
 * into a helper whose coroutine does the timed sampling, so the helper can run with substituted
 * delegates.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Google.Maps.Logging
{
	/// <summary>
	/// Periodically samples the frame time and game object count and logs them.
	/// </summary>
	internal sealed class MetricsSampler : MonoBehaviour
	{
		/// <summary>
		/// Used for testing, to allow mocking of MapsService
		/// </summary>
		public sealed class MetricsSamplerHelper
		{
			private const float MillisecondsPerSecond = 1000.0f;
			public float FrameTimeSamplePeriodSeconds = 30.0f;
			public float FrameTimeVarianceSeconds = 5.0f;

			private readonly LogFrameTimeDelegate LogFrameTime;
			private readonly GetFrameTimeDelegate GetFrameTime;
			private readonly GetGameObjectCountDelegate GetGameObjectCount;

			public MetricsSamplerHelper(GetFrameTimeDelegate getFrameTime, GetGameObjectCountDelegate getGameObjectCount,
				LogFrameTimeDelegate logFrameTime)
			{
				GetFrameTime = getFrameTime;
				LogFrameTime = logFrameTime;
				GetGameObjectCount = getGameObjectCount;
			}

			public IEnumerator CollectFrameRateStats()
			{
				while (true)
				{
					// A random extra of up to FrameTimeVarianceSeconds spreads samples, e.g. 30 +
					// 2.4 gives a 32.4 s wait; WaitForSecondsRealtime ignores time scale.
					float delay = FrameTimeSamplePeriodSeconds + UnityEngine.Random.Range(0f, FrameTimeVarianceSeconds);
					yield return new WaitForSecondsRealtime(delay);

					// Seconds become whole milliseconds, e.g. 0.0167 s gives 17.
					int frameTimeMs = Convert.ToInt32(GetFrameTime() * MillisecondsPerSecond);
					int gameObjectCount = GetGameObjectCount();

					LogFrameTime(frameTimeMs, gameObjectCount);
				}
			}

			public delegate void LogFrameTimeDelegate(int frameTimeMs, int gameObjectCount);
			public delegate float GetFrameTimeDelegate();
			public delegate int GetGameObjectCountDelegate();
		}

		public MetricsSampler() { }

		private void Awake()
		{
			// Sampling starts only if a MapsService with a GameObjectManager is on the same object
			// at Awake; the coroutine is owned by this component.
			MapsService mapsService = gameObject.GetComponent<MapsService>();
			if (mapsService != null && mapsService.GameObjectManager != null)
			{
				MetricsSamplerHelper helper = new MetricsSamplerHelper(GetMostRecentFrameTimeSeconds, mapsService.GameObjectManager.GetGameObjectCount, LogFrameTime);
				StartCoroutine(helper.CollectFrameRateStats());
			}
		}

		private void LogFrameTime(int frameTimeMs, int gameObjectCount)
		{
			LogsService.GetInstance().LogFrameTimeInformation(frameTimeMs, gameObjectCount);
		}

		private float GetMostRecentFrameTimeSeconds()
		{
			return Time.deltaTime;
		}
	}
}
