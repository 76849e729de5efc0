using Google.Maps.Coord;
using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps.Event
{
    /// <summary>
    /// Provides context for map load errors.
    /// </summary>
    /// <seealso cref="MapLoadStartArgs"/>
    public sealed class MapLoadErrorArgs : ErrorArgs
    {
        /// <summary>
        /// Current attempt number, starting at zero.
        /// </summary>
        public readonly int Attempts;

        /// <summary>
        /// Whether or not retrying the request could result in success.
        /// </summary>
        /// <remarks>
        /// This property only refers to whether a retry is possible, not whether
        /// it's actually going to happen. To determine whether or not a retry
        /// is imminent, see <see cref="Retry"/>.
        /// </remarks>
        public readonly bool IsRetriable;

        /// <summary>
        /// The tile that failed. It stays default when the two-argument constructor is used, so
        /// GetBounds then covers the default coordinate.
        /// </summary>
        private TileCoord Coord;
        
        /// <summary>
        /// Invoked data requests have completed with errors,
        /// for which a retry is possible. To
        /// override this value, write to it during event invocation
        /// with a new value. The map is automatically unlocked when
        /// this event returns without requesting another retry.
        /// </summary>
        /// <remarks>
        /// If this value is set to <code>true</code>, the map persists in the
        /// <see cref="MapLoadState.Errors"/> state when all outstanding requests
        /// have completed.
        /// </remarks>
        public bool Retry;

        ///<summary>
        /// Time to wait in seconds before issuing a new request. Applies only if `Retry` is true.
        ///</summary>
        public int TimeoutSeconds;

        /// <summary>
        /// Time to wait in seconds before issuing a new request. Applies only if `Retry` is true.
        /// </summary>
        public float DelaySeconds;

        /// <summary>
        /// Retry, TimeoutSeconds and DelaySeconds are mutable fields, so listeners can override the
        /// retry decision made here.
        /// </summary>
        internal MapLoadErrorArgs(long httpResponseCode, DetailedErrorEnum detailedError, string message,
            int attempts, bool isRetriable, bool retry, int timeoutSeconds, float delaySeconds, TileCoord coord)
            : base(httpResponseCode, detailedError, message)
        {
            Attempts = attempts;
            IsRetriable = isRetriable;
            Retry = retry;
            TimeoutSeconds = timeoutSeconds;
            DelaySeconds = delaySeconds;
            Coord = coord;
        }

        /// <summary>
        /// For errors without a tile or retry information: attempts are 0, Retry is false and the
        /// delays are 0.
        /// </summary>
        internal MapLoadErrorArgs(DetailedErrorEnum detailedError, string message)
            : base(detailedError, message)
        {
        }

        /// <summary>
        /// Converts the failed tile into world-space bounds using the current projection scale and
        /// floating origin.
        /// </summary>
        public Bounds GetBounds(Projection projection)
        {
            return CoordsUtil.FromTileCoordToBounds(Coord, Coord.Zoom, projection.MercatorScale, projection.FloatingOrigin);
        }
    }
}
