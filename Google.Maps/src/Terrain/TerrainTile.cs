/*
 * Holds one terrain tile's elevation samples and size, and tracks its world position relative to
 * the projection's floating origin. When that origin changes, the displacement from the previously
 * recorded origin is added to GlobalLocation and the new origin is stored, so repeated calls with
 * an unchanged origin do nothing.
 */
using System;
using Google.Maps.Coord;
using Google.Maps.Feature;
using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps.Terrain
{
	/// <summary>
	/// Internal representation of a terrain tile.
	/// </summary>
	internal sealed class TerrainTile : ITileContent
	{
		public readonly TileCoord TileCoord;
		public readonly float[,] ElevationGrid;
		public readonly float TerrainTileSize;
		private Vector2D FloatingOrigin;

		/// <summary>
		/// World position of the terrain tile.
		/// </summary>
		public Vector2 GlobalLocation = Vector2.zero;

		public TerrainTile(TileCoord tileCoord, float terrainTileSize, float[,] elevationGrid, Vector2D floatingOrigin)
		{
			TileCoord = tileCoord;

			// Rejects a non-positive size and a null or empty grid in either dimension; TileCoord
			// is already assigned when this throws.
			if (terrainTileSize <= 0 || elevationGrid == null || elevationGrid.GetLength(0) == 0 ||
				elevationGrid.GetLength(1) == 0)
			{
				throw new ArgumentException("Invalid constructor arguments.");
			}

			TerrainTileSize = terrainTileSize;
			ElevationGrid = elevationGrid;
			FloatingOrigin = floatingOrigin;
		}

		/// <inheritdoc />
		public void TranslateAndUpdateFloatingOriginFromCoords(Projection projection)
		{
			if (projection.FloatingOrigin.Equals(FloatingOrigin))
			{
				return;
			}

			// Only the x and z components of the displacement are used, mapped onto
			// GlobalLocation's x and y.
			Vector3 displacement = CoordsUtil.FromVector2DToVector3(FloatingOrigin, projection.MercatorScale, projection.FloatingOrigin);
			this.TranslateOrigin(new Vector2(displacement.x, displacement.z));
			FloatingOrigin = projection.FloatingOrigin;
		}

		public void TranslateOrigin(Vector2 offset)
		{
			GlobalLocation = GlobalLocation + offset;
		}
	}
}
