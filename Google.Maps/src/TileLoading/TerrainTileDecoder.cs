using System;
using Google.Maps.Coord;
using Google.Maps.Terrain;
using UnityEngine;
using TerrainTileProto = Google.Maps.VectorTile.V1.TerrainTile;

namespace Google.Maps.TileLoading
{
    /// <summary>
    /// Decodes terrain tile responses into <see cref="TerrainTile"/>s: the elevation grid in metres,
    /// the tile's size in world units and its south-west corner in world space.
    /// </summary>
    internal class TerrainTileDecoder : ITileDecoder<TerrainTile>
    {
        private readonly Projection Projection;

        public TerrainTileDecoder(Projection projection)
        {
            Projection = projection;
        }

        public void DecodeIntoTransaction(
            TileParameters tileParams, CacheBlock<TerrainTile>.Transaction transaction, byte[] bytes)
        {
            // As for feature tiles: downloaded bytes first, then the in-memory copy, then the
            // cached bytes.
            if (bytes != null)
            {
                transaction.Content = ToTerrainTile(tileParams.Coord, TerrainTileProto.Parser.ParseFrom(bytes));
                transaction.Serialized = bytes;
                return;
            }

            if (transaction.Content != null) return;

            if (transaction.Serialized == null)
            {
                throw new InvalidOperationException("No tile content to parse");
            }
            transaction.Content =
                ToTerrainTile(tileParams.Coord, TerrainTileProto.Parser.ParseFrom(transaction.Serialized));
        }

        /// <summary>
        /// The rows of the message run from the tile's north edge to its south edge, and each row
        /// from west to east, as in the tile's own coordinates. Every altitude difference is taken
        /// from the altitude before it in that order, the first one from 0, and the sums are scaled
        /// by the altitude multiplier. The grid is indexed [row, column] from the south-west corner,
        /// as Unity terrain heights are.
        /// </summary>
        private TerrainTile ToTerrainTile(TileCoord coord, TerrainTileProto terrainTile)
        {
            TerrainTileProto.Types.FirstDerivativeElevationGrid grid = terrainTile.FirstDerivative;
            if (grid == null)
            {
                throw new InvalidOperationException("Terrain tile has no first derivative elevation grid");
            }

            int rows = grid.Rows.Count;
            int columns = rows == 0 ? 0 : grid.Rows[0].AltitudeDiffs.Count;
            var elevations = new float[rows, columns];
            long altitude = 0;
            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    altitude += grid.Rows[row].AltitudeDiffs[column];
                    elevations[rows - 1 - row, column] = altitude * grid.AltitudeMultiplier;
                }
            }

            // The same extent and corner as the features of a tile, so buildings stand on it.
            float tileSize = TileLocalCoord.Extent * CoordsUtil.GetTileScale(Projection, coord.Zoom);
            Vector3 corner = CoordsUtil.FromTileCoordToVector3(
                coord, coord.Zoom, Projection.MercatorScale, Projection.FloatingOrigin);
            return new TerrainTile(coord, tileSize, elevations, Projection.FloatingOrigin)
            {
                GlobalLocation = new Vector2(corner.x, corner.z)
            };
        }
    }
}
