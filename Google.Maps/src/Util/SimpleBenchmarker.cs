/*
 * Measures wall-clock intervals with a Stopwatch that starts on construction, restarts each time
 * an interval is read, and logs the result.
 */
using System.Diagnostics;

using Debug = Google.Maps.Util.DebugUtility.Debug;


namespace Google.Maps.Util
{
    internal sealed class SimpleBenchmarker
    {
        private Stopwatch Stopwatch;

        public SimpleBenchmarker()
        {
            Stopwatch = new Stopwatch();
            Stopwatch.Start();
        }

        public void ResetInterval()
        {
            Stopwatch.Reset();
            Stopwatch.Start();
        }

        public float ElapsedInterval()
        {
            // Divides by 1000, so the value is in seconds.
            float seconds = Stopwatch.ElapsedMilliseconds / 1000.0f;
            // Reading restarts the interval, so consecutive reads measure back-to-back spans.
            ResetInterval();
            return seconds;
        }

        public void LogTime(string prefix)
        {
            float seconds = ElapsedInterval();
            // The value converts back to milliseconds, with whole-millisecond precision because
            // ElapsedMilliseconds is an integer.
            Debug.LogFormat("{0}: {1}ms", prefix, seconds * 1000.0f);
        }
    }
}
