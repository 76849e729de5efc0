using System;
using Google.Maps.Exception;
using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps.Coord
{
    /** Represents a single zoom level on the mercator grid. */
    public sealed class Coords
    {
        /// <summary>
        /// Zoom is stored but not used by any conversion in this class.
        /// </summary>
        public int Zoom;
        private Vector2D _FloatingOrigin;
        private Double _MercatorScale;

        /**
         * Gets whether or not the floating origin has been initialized.
         * Until the floating origin is initialized, you cannot convert between global coordinates
         * (GPS), or Earth mercator coordinates, and local coordinates in the unity world-space.
         */
        public bool IsFloatingOriginSet { get; private set; }

        /**
         * The location of the floating origin in mercator coordinates.
         *
         * @throws FloatingOriginNotSetException
         */
        internal Vector2D FloatingOrigin
        {
            get
            {
                // Reads are guarded so conversions fail loudly instead of silently using a zero
                // origin.
                if (!IsFloatingOriginSet)
                {
                    throw new FloatingOriginNotSetException();
                }

                return _FloatingOrigin;
            }

            private set
            {
                _FloatingOrigin = value;
                // This flag is never cleared, so initialization happens at most once per instance.
                IsFloatingOriginSet = true;
            }
        }

        /**
         * Gets the mercator scale at the floating origin.
         *
         * <p>The scale is the inverse of the cosine of the floating origin's latitude: it equals 1.0
         * at the equator and grows as the floating origin moves away from it.
         *
         * @throws FloatingOriginNotSetException
         */
        internal double MercatorScale
        {
            get
            {
                if (!IsFloatingOriginSet)
                {
                    throw new FloatingOriginNotSetException();
                }

                return _MercatorScale;
            }

            private set
            {
                _MercatorScale = value;
            }
        }

        internal Coords(int zoom)
        {
            this.Zoom = zoom;
        }

        /**
         * Initializes the floating origin at the provided geo location.
         *
         * @throws InvalidOperationException if the floating origin has already been initialized
         */
        internal void InitFloatingOrigin(LatLng floatingOrigin)
        {
            // A second initialization is rejected; repositioning goes through MoveFloatingOrigin
            // so callers receive the offset.
            if (IsFloatingOriginSet)
            {
                throw new InvalidOperationException("The floating origin has already been set.");
            }

            // The origin must be assigned before the scale is computed only in the sense that both
            // are needed together; the setter marks the origin as set, after which both getters
            // stop throwing.
            this.FloatingOrigin = EarthMercator.FromLatLng(floatingOrigin);
            UpdateMercatorScale(floatingOrigin);
        }

        /**
         * Computes the Mercator scale at the latitude of the given point.
         *
         * @param floatingOrigin the point about which to compute the scale
         */
        internal void UpdateMercatorScale(LatLng floatingOrigin)
        {
            // 0.017453292519943295 is π/180, converting degrees to radians; e.g. latitude 60°
            // gives cos 0.5 and a scale of 2.0. Near ±90° the cosine approaches zero and the scale
            // grows without bound.
            MercatorScale = 1.0 / Math.Cos(floatingOrigin.Lat * 0.017453292519943295);
        }

        /**
         * Repositions the floating origin so that it's placed at the specified position, and
         * returns the position of the previous origin relative to the new origin. This offset can
         * be used to adjust your own objects to account for the origin repositioning.
         *
         * @param floatingOrigin the new position of the floating origin
         */
        internal Vector3 MoveFloatingOrigin(LatLng floatingOrigin)
        {
            // Reading the property first throws FloatingOriginNotSetException if no origin exists,
            // so moving cannot stand in for InitFloatingOrigin.
            var oldFloatingOrigin = this.FloatingOrigin;
            // The scale is left at its old value here, so after a move it still reflects the
            // previous origin's latitude until UpdateMercatorScale is called separately.
            this.FloatingOrigin = EarthMercator.FromLatLng(floatingOrigin);

            // The old origin is converted relative to the new one, giving the offset to add to
            // existing objects so they keep their geographic place.
            return CoordsUtil.FromVector2DToVector3(oldFloatingOrigin, MercatorScale, FloatingOrigin);
        }

        /**
         * Converts a latitude/longitude pair to a position in the world-space relative to
         * the geo location of the floating origin.
         *
         * @throws FloatingOriginNotSetException
         * @see LatLng
         */
        public UnityEngine.Vector3 FromLatLngToVector3(LatLng latLng)
        {
            // 1) Convert the latitude/longitude pair to Mercator Cartesian map coordinates.
            var vector2d = EarthMercator.FromLatLng(latLng);

            // 2) Convert from map positions to world positions with scale adjustments
            //    and relative to the floating origin.
            return CoordsUtil.FromVector2DToVector3(vector2d, MercatorScale, FloatingOrigin);
        }

        /**
         * Converts a position in the world-space to a latitude/longitude pair relative to
         * the geo location of the floating origin.
         *
         * <p>The inverse of FromLatLngToVector3.
         *
         * @throws FloatingOriginNotSetException
         * @see LatLng
         * @see #FromLatLngToVector3(LatLng)
         */
        public LatLng FromVector3ToLatLng(UnityEngine.Vector3 vector3)
        {
            // 1) Convert from world positions to map positions with scale adjustments
            //    and relative to the floating origin.
            var vector2d = CoordsUtil.FromVector3ToVector2D(vector3, MercatorScale, FloatingOrigin);

            // 2) Convert the Mercator Cartesian map coordinates to a latitude/longitude pair.
            return EarthMercator.FromVector2D(vector2d);
        }
    }
}
