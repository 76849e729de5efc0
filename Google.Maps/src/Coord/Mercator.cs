using System;
using System.Diagnostics.CodeAnalysis;

using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps.Coord
{
    /// <summary>
    /// The spherical Mercator projection.
    /// </summary>
    internal static class Mercator
    {
        // The extent of the Mercator map, not to be confused with the related constants for longitude and latitude found below.
        public const double MinX = -Math.PI;
        public const double MaxX = +Math.PI;
        public const double MinY = double.NegativeInfinity;
        public const double MaxY = +double.PositiveInfinity;

        /// <summary>
        /// Converts from a <see cref="LatLng"/> to a <see cref="Vector2D"/>.
        /// </summary>
        /// <param name="latLng">The lat/lng to convert. The valid range is [-180, 180] x [-90, 90]. Values outside this range are not changed.</param>
        /// <returns>A <see cref="Vector2D"/>.</returns>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1119:StatementMustNotUseUnnecessaryParenthesis",
            Justification = "We like laying out calculations to match the formula's we're executing.")]
        public static Vector2D FromLatLng(LatLng latLng)
        {
            // Latitude is converted to radians before taking the sine. Lat 45 gives sinLat ≈
            // 0.7071.
            double sinLat = Math.Sin(latLng.Lat * (Math.PI / 180.0));

            // x is longitude in radians and y = 0.5·ln((1 + sin)/(1 − sin)). Lng 90 gives x ≈
            // 1.5708, lat 45 gives y ≈ 0.8814, and ±90 gives ±infinity.
            return new Vector2D(
                latLng.Lng * (Math.PI / 180.0),
                0.5 * Math.Log((1.0 + sinLat) / (1.0 - sinLat)));
        }

        /// <summary>
        /// Converts from a <see cref="Vector2D"/> to a <see cref="LatLng"/>.
        /// </summary>
        /// <param name="vector2D">The <see cref="Vector2D"/> to convert. The valid range is [-π, π] x [-∞, +∞]. Values outside this range are not changed.</param>
        /// <returns>A <see cref="LatLng"/>.</returns>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1119:StatementMustNotUseUnnecessaryParenthesis",
            Justification = "We like laying out calculations to match the formula's we're executing.")]
        public static LatLng FromVector2D(Vector2D vector2D)
        {
            double lng = vector2D.X * (180.0 / Math.PI);
            double exp = Math.Exp(2.0 * vector2D.Y);
            // (exp − 1)/(exp + 1) equals tanh(y). Once exp overflows to infinity that ratio would
            // be NaN, so that case maps straight to 90.
            double lat = double.IsPositiveInfinity(exp) ? 90.0 : (double.IsNegativeInfinity(exp) ? -90.0 : Math.Asin((exp - 1.0) / (exp + 1.0)) * (180.0 / Math.PI));

            // The constructor then clamps and wraps, so an x beyond π comes back as a wrapped
            // longitude.
            return new LatLng(lat, lng);
        }
    }
}
