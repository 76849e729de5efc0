using System;

namespace Google.Maps.Coord
{
    /// <summary>
    /// The coordinate of a map tile: column X (growing east), row Y (growing south) and zoom
    /// level. At zoom z there are 2^z columns and 2^z rows.
    /// </summary>
    [Serializable]
    public struct TileCoord : IEquatable<TileCoord>
    {
        public readonly int X;
        public readonly int Y;
        public readonly int Zoom;

        /// <summary>
        /// Initializes a new instance of the <see cref="TileCoord"/> struct. Unless the caller says
        /// the values are already sanitized, X wraps around the antimeridian and Y is clamped to the
        /// rows that exist at this zoom.
        /// </summary>
        public TileCoord(int x, int y, int zoom, bool sanitized = false)
        {
            if (!sanitized)
            {
                int count = 1 << zoom;
                x = ((x % count) + count) % count;
                y = Math.Max(0, Math.Min(y, count - 1));
            }

            X = x;
            Y = y;
            Zoom = zoom;
        }

        /// <summary>
        /// The side of a tile at the given zoom in meters of the Mercator plane (the length at the
        /// equator).
        /// </summary>
        public static float TileSize(int zoom)
        {
            return (float)(Earth.Circumference / (1 << zoom));
        }

        /// <summary>
        /// The highest column or row index at the given zoom, 2^zoom - 1.
        /// </summary>
        public static int MaxValue(int zoom)
        {
            return (1 << zoom) - 1;
        }

        /// <summary>
        /// The tile one zoom level up that contains this tile.
        /// </summary>
        public TileCoord Parent()
        {
            return AncestorAtZoom(Zoom - 1);
        }

        /// <summary>
        /// The tile at the given (lower or equal) zoom that contains this tile.
        /// </summary>
        public TileCoord AncestorAtZoom(int zoom)
        {
            int shift = Zoom - zoom;
            return new TileCoord(X >> shift, Y >> shift, zoom, sanitized: true);
        }

        /// <summary>
        /// Whether this tile contains the given tile. A tile is its own ancestor.
        /// </summary>
        public bool IsAncestorOf(TileCoord coord)
        {
            return coord.Zoom >= Zoom && coord.AncestorAtZoom(Zoom).Equals(this);
        }

        /// <summary>
        /// The tiles of the 3x3 block around this tile, row by row from the north. Columns wrap
        /// around the antimeridian; rows beyond the poles do not exist and are left out.
        /// </summary>
        public TileCoord[] Neighbors(bool includeSelf)
        {
            var neighbors = new System.Collections.Generic.List<TileCoord>(9);
            for (int dy = -1; dy <= 1; dy++)
            {
                if (Y + dy < 0 || Y + dy > MaxValue(Zoom))
                {
                    continue;
                }
                for (int dx = -1; dx <= 1; dx++)
                {
                    var neighbor = new TileCoord(X + dx, Y + dy, Zoom);
                    // At zooms 0 and 1 wrapping lands on the same column more than once.
                    if ((includeSelf || !neighbor.Equals(this)) && !neighbors.Contains(neighbor))
                    {
                        neighbors.Add(neighbor);
                    }
                }
            }
            return neighbors.ToArray();
        }

        public bool Equals(TileCoord other)
        {
            return X == other.X && Y == other.Y && Zoom == other.Zoom;
        }

        public override bool Equals(object obj)
        {
            return obj is TileCoord && Equals((TileCoord)obj);
        }

        public override int GetHashCode()
        {
            int hash = 17;
            hash = (hash * 31) + X;
            hash = (hash * 31) + Y;
            hash = (hash * 31) + Zoom;
            return hash;
        }

        public override string ToString()
        {
            return string.Format("({0}, {1}, {2})", X, Y, Zoom);
        }
    }
}
