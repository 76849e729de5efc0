using Google.Maps.Coord;
using Google.Maps.Util;
using System;
using UnityEngine;

namespace Google.Maps.Event
{
    /// <summary>
    /// Provides context for map load progress.
    /// </summary>
    /// <seealso cref="MapLoadStartArgs"/>
    public sealed class MapLoadProgressArgs : EventArgs
    {
        /// <summary>
        /// Current progress from 0.0 to 1.0.
        /// </summary>
        public readonly float Progress;

        /// <summary>
        /// Relevant tile coords of the destination tile.
        /// </summary>
        private readonly TileCoord[] TileCoords;

        /// <summary>
        /// The array is kept by reference, not copied.
        /// </summary>
        internal MapLoadProgressArgs(float progress, TileCoord[] coords)
        {
            Progress = progress;
            TileCoords = coords;
        }

        /// <summary>
        /// Returns one bounds entry per tile coordinate, in the same order. An empty array gives an
        /// empty result, and a null array throws.
        /// </summary>
        public Bounds[] GetBounds(Projection projection)
        {
            Bounds[] result = new Bounds[TileCoords.Length];

            for (int i = 0; i < TileCoords.Length; i++)
            {
                result[i] = CoordsUtil.FromTileCoordToBounds(
                    TileCoords[i],
                    TileCoords[i].Zoom,
                    projection.MercatorScale,
                    projection.FloatingOrigin);
            }

            return result;
        }
    }
}
