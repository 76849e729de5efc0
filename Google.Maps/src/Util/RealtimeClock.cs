namespace Google.Maps.Util
{
    using System;
    using System.Collections;
    using UnityEngine;

    /// <summary>
    /// Provides time to coroutines based on the system clock and on real time waits
    /// that are independent of the current frame time.
    /// </summary>
    internal class RealtimeClock : IClock
    {
        private bool Utc;

        /// <summary>
        /// Construct a new <code>RealtimeClock</code>.
        /// </summary>
        /// <param name="utc">True for UTC, false for local time</param>
        public RealtimeClock(bool utc)
        {
            Utc = utc;
        }

        public IEnumerator WaitForSeconds(float seconds)
        {
            // Real-time wait, so it still runs while Time.timeScale is 0 or slowed.
            return new WaitForSecondsRealtime(seconds);
        }

        public DateTime Now()
        {
            // UtcNow avoids jumps when local time shifts; Now is local wall-clock time.
            return Utc ? System.DateTime.UtcNow : System.DateTime.Now;
        }
    }
}
