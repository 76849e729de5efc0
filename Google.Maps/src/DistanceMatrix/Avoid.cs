namespace Google.Maps.DistanceMatrix
{
    /// <summary>
    /// Options for restricting the type of route traversal.
    /// </summary>
    /// <remarks>
    /// See https://support.google.com/googlemaps/answer/144360?hl=en.
    /// </remarks>
    public enum Avoid
    {
        /// <summary>
        /// Instructs the Google Maps service to avoid highways when calculating directions.
        /// </summary>
        highways = 0,
        /// <summary>
        /// Instructs the Google Maps service to avoid toll roads when calculating directions.
        /// </summary>
        tolls = 1
    }
}
