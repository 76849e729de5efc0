using System;
using Google.Maps.Exception;
using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps.Coord
{
    /// <summary>
    /// A projection based on a zoom level and a floating origin.
    /// </summary>
    public sealed class Projection
    {
        /// <summary>
        /// The zoom level.
        /// </summary>
        public int Zoom;

        /// <summary>
        /// Gets a value indicating whether the floating origin has been set.
        /// </summary>
        public bool IsFloatingOriginSet { get; private set; }

        /// <summary>
        /// Reading the origin before InitFloatingOrigin throws FloatingOriginNotSetException.
        /// Assigning it marks the origin as set.
        /// </summary>
        internal Vector2D FloatingOrigin
        {
            get
            {
                if (!IsFloatingOriginSet)
                {
                    throw new FloatingOriginNotSetException();
                }

                return _FloatingOrigin;
            }
            private set
            {
                _FloatingOrigin = value;
                IsFloatingOriginSet = true;
            }
        }

        internal double MercatorScale
        {
            get
            {
                // Guarded by the origin flag rather than its own, so every conversion fails the
                // same way until the origin is initialised.
                if (!IsFloatingOriginSet)
                {
                    throw new FloatingOriginNotSetException();
                }

                return _MercatorScale;
            }
            private set { _MercatorScale = value; }
        }

        private Vector2D _FloatingOrigin;
        private double _MercatorScale;

        internal Projection(int zoom)
        {
            Zoom = zoom;
        }

        internal void InitFloatingOrigin(LatLng floatingOrigin)
        {
            // Initialisation happens once. Later shifts go through MoveFloatingOrigin.
            if (IsFloatingOriginSet)
            {
                throw new InvalidOperationException("The floating origin has already been set.");
            }

            FloatingOrigin = EarthMercator.FromLatLng(floatingOrigin);
            UpdateMercatorScale(floatingOrigin);
        }

        internal void UpdateMercatorScale(LatLng floatingOrigin)
        {
            // Scale is 1 / cos(latitude): 1.0 at the equator and 2.0 at 60 degrees, growing
            // without bound toward the poles.
            MercatorScale = 1.0 / Math.Cos(floatingOrigin.Lat * (Math.PI / 180.0));
        }

        internal UnityEngine.Vector3 MoveFloatingOrigin(LatLng floatingOrigin)
        {
            // Returns the old origin's position measured from the new origin. MercatorScale is
            // left unchanged and is only recomputed by UpdateMercatorScale.
            var oldOrigin = FloatingOrigin;
            FloatingOrigin = EarthMercator.FromLatLng(floatingOrigin);
            return CoordsUtil.FromVector2DToVector3(oldOrigin, MercatorScale, FloatingOrigin);
        }

        /// <summary>
        /// Converts from a <see cref="LatLng"/> to a <see cref="UnityEngine.Vector3"/> in Unity world space.
        /// </summary>
        /// <param name="latLng">The lat/lng to convert.</param>
        /// <returns>A Unity <see cref="UnityEngine.Vector3"/> in Unity world space.</returns>
        public UnityEngine.Vector3 FromLatLngToVector3(LatLng latLng)
        {
            return CoordsUtil.FromVector2DToVector3(
                EarthMercator.FromLatLng(latLng), MercatorScale, FloatingOrigin);
        }

        /// <summary>
        /// Converts from a <see cref="UnityEngine.Vector3"/> in Unity world space to a <see cref="LatLng"/>.
        /// </summary>
        /// <param name="vector3">The Unity <see cref="UnityEngine.Vector3"/> in Unity world space to convert.</param>
        /// <returns>A <see cref="LatLng"/>.</returns>
        /// <remarks>As this method assumes that the Unity world space is flat, the supplied
        /// <paramref name="vector3"/> must have elevation 0.</remarks>
        public LatLng FromVector3ToLatLng(UnityEngine.Vector3 vector3)
        {
            return EarthMercator.FromVector2D(CoordsUtil.FromVector3ToVector2D(vector3, MercatorScale, FloatingOrigin));
        }
    }
}
