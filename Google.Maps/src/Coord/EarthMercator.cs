using System.Diagnostics.CodeAnalysis;

namespace Google.Maps.Coord
{
    /// <summary>
    /// The spherical Mercator projection, modified to be based on WGS 84.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1119:StatementMustNotUseUnnecessaryParenthesis",
        Justification = "We like laying out calculations to match the formula's we're executing.")]
    internal static class EarthMercator
    {
        // The full east-west extent of the projection, equal to the circumference of the WGS 84 equator.
        public const double Extent = Earth.Circumference;

        // The extent of the EarthMercator map, not to be confused with the related constants for longitude and latitude found below.
        public const double MinX = -20037508.342789244;
        /// <summary>
        /// MinX and MaxX are ±π times the semi-major axis 6378137, each half of Extent.
        /// </summary>
        public const double MaxX = 20037508.342789244;
        /// <summary>
        /// Y is unbounded because latitudes of ±90 project to infinite Mercator y.
        /// </summary>
        public const double MinY = double.NegativeInfinity;
        public const double MaxY = double.PositiveInfinity;

        /// <summary>
        /// Converts from a <see cref="LatLng"/> to a <see cref="Vector2D"/>.
        /// </summary>
        /// <param name="latLng">The lat/lng to convert. The valid range is [-180, 180] x [-90, 90]. Values outside this range are not changed.</param>
        /// <returns>A <see cref="Vector2D"/>.</returns>
        public static Vector2D FromLatLng(LatLng latLng)
        {
            // Scaled by the WGS 84 semi-major axis in meters.
            return Mercator.FromLatLng(latLng) * Earth.Radius;
        }

        /// <summary>
        /// Converts from a <see cref="Vector2D"/> to a <see cref="LatLng"/>.
        /// </summary>
        /// <param name="vector2D">The <see cref="Vector2D"/> to convert. The valid range is [-20037508.342789244, 20037508.342789244] x [-infinity, +infinity]. Values outside this range are not changed.</param>
        /// <returns>A <see cref="LatLng"/>.</returns>
        public static LatLng FromVector2D(Vector2D vector2D)
        {
            // Undoes the scaling in FromLatLng. For example, x = 20037508.342789244 divides back
            // to π, which is longitude 180.
            return Mercator.FromVector2D(vector2D / Earth.Radius);
        }
    }
}
