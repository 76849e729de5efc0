using Google.Maps.Coord;
using Google.Maps.Util.Debugging;
using UnityEngine;

namespace Google.Maps.Feature.Shape
{
    /// <summary>
    /// A coordinate common across all map vector tiles.
    /// 
    /// This common coordinate is defined within mercator zoom 18.
    /// It allows stitching between adjacent tiles,
    /// and tiles corresponding to different providers. 
    /// 
    /// Mercator zoom 18 is used, because it allows for the most detailed
    /// resolution of coordinate positions found in vector tiles.
    /// </summary>
    internal struct  GlobalCoordinate
    {
        /// <summary>
        /// The tile size in world units that unitScale is measured against.
        /// </summary>
        public const int CanonicalTileSize = 256;

        /// <summary>
        /// Coordinates of points within the tile are defined relative to zoom level 12.
        /// Larger or smaller scales are created via "MVT Scale Factor" as defined in the VectorTileDecoder.
        /// </summary>
        public const int PointInTileCoordScaleFactor = 16;  // = scale factor [4096 for mercator zoom 12]

        /// <summary>
        /// Points in a tile run from 0 to 4096 on each axis.
        /// </summary>
        public const int PointInTileCoordinateRange = 4096;
        public const int MaxMercatorZoom = 18;
        public const int MinMercatorZoom = 0;

        public readonly Vector2Int MercatorCoordinates;
        public readonly Vector2 WorldSpaceCoordinates;

        internal GlobalCoordinate(Vector2Int mercatorCoordinates, Vector2 worldSpaceCoordinates)
        {
            MercatorCoordinates = mercatorCoordinates;
            WorldSpaceCoordinates = worldSpaceCoordinates;
        }

        public GlobalCoordinate CopyWithOffset(Vector2 offset)
        {
            return new GlobalCoordinate(MercatorCoordinates, WorldSpaceCoordinates + offset);
        }

        public override string ToString()
        {
            return string.Format("(merc{0}, world{1})", MercatorCoordinates, WorldSpaceCoordinates);
        }

        /// <summary>
        /// Modified version of Vector2.Lerp. For the coordinates in mercator zoom 18, 
        /// we always want to return integers within the valid range for coordinates. (i.e. [0, 262144]).
        ///
        /// Returns an instance of GlobalCoordinate, interpolating between 
        /// two input coordinates given input ratio.
        /// 
        /// For example: if a ratio of 0 is passed, cornerA is returned. If 1 is passed, cornerB is returned.
        /// 
        /// A ratio of 0.5 will result in a LatLng perfectly between the two input corners. A value of 0.25 would 
        /// then represent the latLng roughly midway between cornerA and midPoint: GlobalCoordinate.Lerp(cornerA,midPoint,0.5)
        /// 
        /// Useful for finding midpoints between corners, and walking along an edges between two corners. 
        /// 
        /// </summary>
        public static GlobalCoordinate Lerp(GlobalCoordinate a, GlobalCoordinate b, float parametricAtoB)
        {
            // World space is interpolated as floats without rounding. Only the mercator part is
            // snapped to integers.
            Vector2 worldSpaceCoordinates = Vector2.Lerp(a.WorldSpaceCoordinates, b.WorldSpaceCoordinates, parametricAtoB);

            float x = Mathf.Lerp(a.MercatorCoordinates.x, b.MercatorCoordinates.x, parametricAtoB);
            float y = Mathf.Lerp(a.MercatorCoordinates.y, b.MercatorCoordinates.y, parametricAtoB);
            // Rounding keeps shared vertices as exact integers, so adjacent tiles can match them.
            Vector2Int mercatorCoordinates = new Vector2Int(Mathf.RoundToInt(x), Mathf.RoundToInt(y));
            return new GlobalCoordinate(mercatorCoordinates, worldSpaceCoordinates);
        }

        /// <summary>
        /// Returns an instance of GlobalCoordinate, calculated
        /// relative to a point in a given tile.
        /// </summary>
        public static GlobalCoordinate FromPointInTile(TileCoord tileCoord, Vector2Int pointInTile, float tileSize)
        {
            // For an unsupported zoom level, returns an all-zero coordinate after logging a
            // warning, instead of throwing.
            if (!ValidateZoomLevel(tileCoord.Zoom))
                return new GlobalCoordinate(Vector2Int.zero, Vector2.zero);

#pragma warning disable MAPS_0008
            // For example, with tileSize 256 each point-in-tile unit becomes 16 world units; with
            // tileSize 512 it becomes 32.
            float unitScale = PointInTileCoordScaleFactor * tileSize / CanonicalTileSize;
#pragma warning restore MAPS_0008

            // The highest tile index at this zoom. At zoom 2 it is 3, so the Y flip maps tile row
            // 0 to 3.
            int tileNumberMaxZoom = (1 << tileCoord.Zoom) - 1;
            // Integer math: at zoom 18, tile X 262143 times 4096 gives about 1.07e9, which stays
            // just below int.MaxValue.
            int mercatorPointX = tileCoord.X * PointInTileCoordinateRange + pointInTile.x;
            // Flips both the tile row and the point inside the tile, so Y grows northward. For
            // example, with Y 0 at zoom 1 and point y 0, the result is 1*4096 + 4096 = 8192.
            int mercatorPointY = (tileNumberMaxZoom - tileCoord.Y) * PointInTileCoordinateRange + (PointInTileCoordinateRange - pointInTile.y);

            return new GlobalCoordinate(
                ToMaxMercatorZoom(new Vector2Int(mercatorPointX, mercatorPointY), tileCoord.Zoom),
                // Y-flip because input coordinate is derived from MVT format, and output coordinate is in Unity.
                new Vector2(pointInTile.x, (PointInTileCoordinateRange - pointInTile.y)) * unitScale
            );
        }

        /// <summary>
        /// Returns mercator coordinates, represented at maximum mercator zoom level supported for
        /// unique coordinates (MercatorMaxZoom),
        /// from mercator coordinates represented at a smaller zoom level.
        /// Failure to use a common coordinate between all providers and tiles,
        /// will result in seams between tiles.
        /// 
        /// Example:
        /// We want to stitch across a tile edge that follows the 180th meridian.
        /// 
        /// Coordinates retrieved from two providers are as follows:
        /// Mercator (Max) zoom, Provider A: [155047936, 228975232]
        /// Mercator (Max) zoom, Provider B: [155047936, 228975232]
        /// 
        /// Coordinates retrieved from two providers are also potentially the following depending
        /// on the zoom level in which the mercator coordinates are represented in:
        /// Mercator zoom 12, Provider A: [2360, 3488]
        /// Mercator zoom 15, Provider A: [18880, 27905]
        /// 
        /// Mercator zoom 12, Provider B: [2360, 1534]
        /// Mercator zoom 15, Provider B: [18880, 12274]
        /// 
        /// It is a valid edge case that there is no duplicate vertex from zoom level 12 at zoom level 15,
        /// while stitching two adjacent tiles. 
        /// 
        /// Failure to resolve the common vertex as [155047936, 228975232],
        /// the vertex will not have correct stitching logic applied,
        /// and will cause a hole in the mesh tile.
        /// </summary>
        private static Vector2Int ToMaxMercatorZoom(Vector2Int mercatorCoordinates, int mercatorZoom)
        {
#pragma warning disable MAPS_0008
            // Shift amount: zoom 12 shifts by 6, which multiplies by 64, and zoom 18 shifts by 0.
            // The Max call stops the shift from going negative.
            int shift = Mathf.Max(MinMercatorZoom, MaxMercatorZoom - mercatorZoom);
#pragma warning restore MAPS_0008
            // The shift can overflow int when the product is large; for example, X 4096*4096 at
            // zoom 12 shifted by 6 is about 1.07e9, still in range.
            return new Vector2Int(
                mercatorCoordinates.x << shift,
                mercatorCoordinates.y << shift);
        }

        /// <summary>
        /// Accepts zoom 0 to 18 inclusive.
        /// </summary>
        private static bool ValidateZoomLevel(int mercatorZoom)
        {
            if (mercatorZoom < MinMercatorZoom || mercatorZoom > MaxMercatorZoom)
            {
                GDebug.LogWarning(LogCode.Code.UnsupportedZoomLevelError, $"Zoom level {mercatorZoom} is unsupported. Maps Unity SDK supports zoom levels between {MinMercatorZoom} and {MaxMercatorZoom} inclusive.", null);
                return false;
            }
            return true;
        }
    }
}
