using System;
using System.Diagnostics.CodeAnalysis;
using Google.Maps.Util;
using UnityEngine;
using UnityEngine.Serialization;

namespace Google.Maps.Coord
{
    /// <summary>
    /// Represents a geographic coordinate comprising latitude and longitude.
    /// </summary>
    [Serializable]
    public struct LatLng : IEquatable<LatLng>, ISerializationCallbackReceiver
    {
        // Epsilon determines how close two doubles must be to be considered equal.
        private const double Epsilon = 1e-07;

        /// <summary>
        /// These are the bounds used by ConstrainLatLng: latitude is clamped and longitude is
        /// wrapped.
        /// </summary>
        public const double MinLat = -90;
        public const double MaxLat = 90;
        public const double MinLng = -180;
        public const double MaxLng = 180;

        // Backing field for Lat.
        [SerializeField]
        [Tooltip("Latitude. Valid values are in the closed interval: [-90, 90]. Values outside this range are clamped.\n\nFor example, 100 becomes 90, and -100 becomes -90.")]
        private double _Lat;

        // Backing field for Lng.
        [SerializeField]
        [Tooltip("Longitude. Valid values are in the closed interval: [-180, 180]. Values outside this range are wrapped.\n\nFor example, -190 becomes 170 and 190 becomes -170.\n\nThis reflects the fact that longitudes wrap around the globe. Both -180 and 180 are allowed (they both correspond to the antimeridian).")]
        private double _Lng;

        /// <summary>
        /// Initializes a new instance of the <see cref="LatLng" /> struct.
        /// </summary>
        /// <param name="lat">Latitude.</param>
        /// <param name="lng">Longitude.</param>
        public LatLng(double lat, double lng)
        {
            _Lat = lat;
            _Lng = lng;
            // Every constructed value is constrained, so new LatLng(100, 190) holds (90, -170), as
            // the field tooltips describe.
            ConstrainLatLng();
        }

        /// <summary>
        /// Gets the latitude.
        /// </summary>
        /// <value>The latitude.</value>
        public double Lat
        {
            get
            {
                return _Lat;
            }
        }

        /// <summary>
        /// Gets the longitude.
        /// </summary>
        /// <value>The longitude.</value>
        public double Lng
        {
            get
            {
                return _Lng;
            }
        }

        /// <summary>
        /// Ensure that lat and lng are valid.
        /// </summary>
        /// <remarks>This method also gets called after deserialization.</remarks>
        private void ConstrainLatLng()
        {
            _Lat = MathsUtils.Clamp(_Lat, MinLat, MaxLat);
            // An exact 180 skips wrapping and is stored as given, so a requested 180 stays on the
            // positive side.
            _Lng = (_Lng == MaxLng) ? _Lng : MathsUtils.Wrap(_Lng, MinLng, MaxLng);
        }

        /// <summary>
        /// Serves as a string representation of this struct.
        /// </summary>
        /// <returns>The string representation of this struct.</returns>
        public override string ToString()
        {
            return string.Format("({0}, {1})", Lat, Lng);
        }

        /// <summary>
        /// Indicates whether the current <see cref="LatLng"/> is equal to the specified <see cref="LatLng"/>. Two instances are equal if their <see cref="Lat"/> and <see cref="Lng"/> are within <see cref="Epsilon"/> of each other, respectively.
        /// </summary>
        /// <param name="other"><see cref="LatLng"/> to compare with.</param>
        /// <returns><value>true</value> if the current <see cref="LatLng"/> is equal to the <paramref name="other"/> <see cref="LatLng"/>; otherwise, <value>false</value>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "We're using other.Lng and other.Lat, not other.Lng.ToString and other.Lat.ToString.")]
        public bool Equals(LatLng other)
        {
            // The tolerance is 1e-7 degrees per axis. 180 and -180 differ by 360 here, so they
            // compare unequal.
            return Math.Abs(other.Lat - Lat) < Epsilon && Math.Abs(other.Lng - Lng) < Epsilon;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return obj is LatLng && Equals((LatLng)obj);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hash = 17;

            // Combines the exact double hashes. In C#'s default unchecked context the
            // multiplication wraps on overflow instead of throwing.
            hash = (hash * 31) + Lat.GetHashCode();
            hash = (hash * 31) + Lng.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Called before struct is serialized.
        /// </summary>
        public void OnBeforeSerialize()
        {
            _Lat = Lat;
            _Lng = Lng;
        }

        /// <summary>
        /// Called after struct is deserialized.
        /// </summary>
        public void OnAfterDeserialize()
        {
            // Values entered in the Inspector bypass the constructor, so they are constrained
            // again here.
            ConstrainLatLng();
        }
    }
}
