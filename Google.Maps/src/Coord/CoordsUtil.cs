using UnityEngine;

namespace Google.Maps.Coord
{
    /// <summary>
    /// Conversions between the Mercator plane (<see cref="EarthMercator"/> meters) and Unity world
    /// space. World space is the Mercator plane moved so that the floating origin sits at (0, 0, 0)
    /// and divided by the Mercator scale, so that one world unit is about one meter on the ground
    /// near the origin. Mercator x becomes world x (east) and Mercator y becomes world z (north).
    /// </summary>
    internal static class CoordsUtil
    {
        /// <summary>
        /// The factor from tile-local units (0 to <see cref="TileLocalCoord.Extent"/> across a
        /// tile) to world units for a tile at the given zoom.
        /// </summary>
        public static float GetTileScale(Projection projection, int zoom)
        {
            return (float)(TileCoord.TileSize(zoom) / projection.MercatorScale / TileLocalCoord.Extent);
        }

        /// <summary>
        /// The world position of the tile's south-west corner, where tile-local (0, 0) lies.
        /// </summary>
        public static Vector3 FromTileCoordToVector3(
            TileCoord tileCoord, int zoom, double mercatorScale, Vector2D floatingOrigin)
        {
            return FromVector2DToVector3(SouthWestCorner(tileCoord, zoom), mercatorScale, floatingOrigin);
        }

        /// <summary>
        /// The flat world-space box that the tile covers.
        /// </summary>
        public static Bounds FromTileCoordToBounds(
            TileCoord tileCoord, int zoom, double mercatorScale, Vector2D floatingOrigin)
        {
            Vector3 southWest = FromTileCoordToVector3(tileCoord, zoom, mercatorScale, floatingOrigin);
            float size = (float)(TileCoord.TileSize(zoom) / mercatorScale);
            return new Bounds(
                southWest + new Vector3(size / 2, 0, size / 2), new Vector3(size, 0, size));
        }

        public static Vector3 FromVector2DToVector3(
            Vector2D vector2D, double mercatorScale, Vector2D floatingOrigin)
        {
            return new Vector3(
                (float)((vector2D.X - floatingOrigin.X) / mercatorScale),
                0,
                (float)((vector2D.Y - floatingOrigin.Y) / mercatorScale));
        }

        public static Vector2D FromVector3ToVector2D(
            Vector3 vector3, double mercatorScale, Vector2D floatingOrigin)
        {
            return new Vector2D(
                (vector3.x * mercatorScale) + floatingOrigin.X,
                (vector3.z * mercatorScale) + floatingOrigin.Y);
        }

        /// <summary>
        /// Tile rows count down from the north edge of the Mercator square, columns right from its
        /// west edge.
        /// </summary>
        private static Vector2D SouthWestCorner(TileCoord tileCoord, int zoom)
        {
            // In double: the float TileSize would put high-zoom tiles meters off.
            double tileSize = Earth.Circumference / (1 << zoom);
            return new Vector2D(
                EarthMercator.MinX + (tileCoord.X * tileSize),
                EarthMercator.MaxX - ((tileCoord.Y + 1) * tileSize));
        }
    }
}
