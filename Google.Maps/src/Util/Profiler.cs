/*
 * Accumulates timings per name and formats them as a text summary. Each name maps to an
 * IntervalTimer that must first be created with Add. TickStart then stores a start time from the
 * time provider, and TickEnd adds the span since that start to the timer's total and tick count.
 * The time source is either Unity's realtimeSinceStartup or an injected delegate, which lets
 * callers supply controlled times.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Google.Maps.Util
{
    /// <summary>
    /// Basic profiler class for statistically measuring repeated building of 
    /// geospatial assets.
    /// </summary>
    internal class Profiler
    {
        public delegate float RealtimeProvider();

        private class IntervalTimer
        {
            public readonly string Name;
            public int Ticks { get; private set; }
            public float TotalTime { get; private set; }
            /// <summary>
            /// Max(Ticks, 1) keeps a timer that was never ended at 0 instead of dividing by zero;
            /// e.g. a total of 3.0 over 4 ticks averages 0.75.
            /// </summary>
            public float AverageTime { get { return TotalTime / Mathf.Max(Ticks, 1); } }

            private float LastStart;

            public IntervalTimer(string name)
            {
                Name = name;
            }

            public void TickStart(float realtimeSinceStartup)
            {
                LastStart = realtimeSinceStartup;
            }

            public void TickEnd(float realtimeSinceStartup)
            {
                // Adds the span since the most recent TickStart; e.g. a start at 2.5 and an end at
                // 4.0 add 1.5 and one tick.
                TotalTime += (realtimeSinceStartup - LastStart);
                ++Ticks;
            }
        }

        private readonly RealtimeProvider TimeProvider;
        private readonly Dictionary<string, IntervalTimer> IntervalTimers = new Dictionary<string, IntervalTimer>();

        /// <summary>
        /// Create a Profiler using UnityEngine.Time.realtimeSinceStartup for the current
        /// frame time.
        /// </summary>
        public Profiler()
        {
            TimeProvider = BuiltinRealtimeSinceStartup;
        }

        public Profiler(RealtimeProvider timeProvider)
        {
            TimeProvider = timeProvider;
        }

        /// <summary>
        /// Provides the current time using Unity's built-in Time.realtimeSinceStartup.
        /// </summary>
        private float BuiltinRealtimeSinceStartup()
        {
            return Time.realtimeSinceStartup;
        }

        public void Add(string name)
        {
            // Adding an existing name replaces its timer, which discards its accumulated total and
            // count.
            IntervalTimers[name] = new IntervalTimer(name);
        }

        public void TickStart(string name)
        {
            // Indexing throws KeyNotFoundException if the name was not passed to Add first.
            IntervalTimers[name].TickStart(TimeProvider());
        }

        public void TickEnd(string name)
        {
            IntervalTimers[name].TickEnd(TimeProvider());
        }

        /// <summary>
        /// Report a summary of all records collected.
        /// </summary>
        public string Report()
        {
            var sb = new StringBuilder();

            sb.Append("\nProfiler:\n");
            // Lines follow Dictionary enumeration order, which is not guaranteed to match the
            // order of Add calls.
            foreach (var timer in IntervalTimers.Values)
            {
                sb.Append(string.Format("{0}: count = {1}, total = {2}, avg = {3}\n", timer.Name, timer.Ticks, timer.TotalTime, timer.AverageTime));
            }
            return sb.ToString();
        }
    }
}
