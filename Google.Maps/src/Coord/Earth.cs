namespace Google.Maps.Coord
{
    /// <summary>
    /// Various constants regarding the earth that can be used to
    /// perform geographic calculations.
    /// </summary>
    internal static class Earth
    {
        /// <summary>
        /// The radius of the earth by the WGS84 datum (in meters).
        /// </summary>
        /// <see href="http://en.wikipedia.org/wiki/World_Geodetic_System">World Geodetic System</see>
        public const int Radius = 6378137;

        /// <summary>
        /// The circumference of the earth by the WGS84 datum (in meters).
        /// </summary>
        public const double Circumference = Radius * 2.0 * System.Math.PI;
    }
}
