namespace Google.Maps
{
    /// <summary>
    /// Service for the playable locations of the map.
    /// </summary>
    public sealed class PlayableLocationsService
    {
        /// <summary>
        /// The outcome of a bad-point report, passed to a <see cref="ReportBadPointStatusCallback"/>.
        /// </summary>
        public enum ReportBadPointStatus
        {
        }
    }
}
