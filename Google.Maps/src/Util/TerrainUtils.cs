using Google.Maps.Coord;
using Google.Maps.Unity;
using System;
using UnityEngine;

namespace Google.Maps.Util
{
    internal static class TerrainUtils
    {
        /// <summary>
        /// Heightmap sizes are 2^n+1, from 33 to 257.
        /// </summary>
        private const int MinSupportedTerrainMeshResolution = 33;
        private const int MaxSupportedTerrainMeshResolution = 257;
        private const int MinSupportedTerrainBaseMapResolution = 16;
        private const int MaxSupportedTerrainBaseMapResolution = 2048;
        private const int MinSupportedTerrainAlphaMapResolution = 16;
        private const int MaxSupportedTerrainAlphaMapResolution = 2048;

        private enum AdjacentDirection
        {
            Left,
            Top,
            Right,
            Bottom
        };

        private enum DiagonalDirection
        {
            TopLeft,
            TopRight,
            BottomRight,
            BottomLeft
        };

        /// <summary>
        /// For example, a 600 m tile at 5 m per point gives 120, whose closest power of two is 128,
        /// so 129 is returned. Zero or negative input gives the finest mesh, 257.
        /// </summary>
        public static int MetersPerPointToMeshResolution(float metersPerPoint, int zoomLevel)
        {
            if (metersPerPoint <= 0.0f)
            {
                return MaxSupportedTerrainMeshResolution;
            }

            float tileSizeInMeters = TileCoord.TileSize(zoomLevel);

            // The mesh resolution is the number of points in one direction
            // that can fit in one tile.
            int meshResolution = Mathf.RoundToInt(tileSizeInMeters / metersPerPoint);

            // Round to the closest number of the form (2^n)+1, where n is a positive integer.
            return Mathf.Clamp(Mathf.ClosestPowerOfTwo(meshResolution) + 1,
                MinSupportedTerrainMeshResolution, MaxSupportedTerrainMeshResolution);
        }

        public static int MetersPerPixelToBaseMapResolution(float metersPerPixel, int zoomLevel)
        {
            return MetersPerPixelToPowerOfTwoResolution(metersPerPixel, zoomLevel,
                MinSupportedTerrainBaseMapResolution, MaxSupportedTerrainBaseMapResolution);
        }

        public static int MetersPerPixelToAlphaMapResolution(float metersPerPixel, int zoomLevel)
        {
            return MetersPerPixelToPowerOfTwoResolution(metersPerPixel, zoomLevel,
                MinSupportedTerrainAlphaMapResolution, MaxSupportedTerrainAlphaMapResolution);
        }

        /// <summary>
        /// For example, a 600 m tile at 1 m per pixel gives 600, which rounds to 512 and is then
        /// clamped. Zero or negative input gives maxResolution.
        /// </summary>
        private static int MetersPerPixelToPowerOfTwoResolution(float metersPerPixel, int zoomLevel,
            int minResolution, int maxResolution)
        {
            if (metersPerPixel <= 0.0f)
            {
                return maxResolution;
            }

            float tileSizeInMeters = TileCoord.TileSize(zoomLevel);

            // Nyquist rate: if we take two pixels, we can represent up to
            // one texel of the base map texture, which would be two pixels
            // in our mesh.
            int meshResolution = Mathf.RoundToInt(tileSizeInMeters / metersPerPixel);

            // Round to the closest power of two.
            return Mathf.Clamp(Mathf.ClosestPowerOfTwo(meshResolution), minResolution,
                maxResolution);
        }

        /// <summary>
        /// altitudes is indexed [row=y, column=x]. Inside the ranges, a point's share of the edge
        /// gap goes from all of it at the edge to none at blendAltitudeCount rows or columns
        /// inward.
        /// </summary>
        private static void AlignSideToNeighbor(float[,] altitudes, AdjacentDirection direction,
            int blendAltitudeCount, int resolution, int startX, int endX, int startY, int endY,
            int edgeCoordinate, float[] neighborEdgeAltitudes)
        {
            // Blend the nearest [blendAltitudeCount] rows/columns to match up this Terrain with the given neighbor
            // so that they slope smoothly from one to the next.
            for (int i = startX; i < endX; i += 1)
            {
                for (int j = startY; j < endY; j += 1)
                {
                    float altDelta, primaryT;
                    switch (direction)
                    {
                        case AdjacentDirection.Left:
                            // The gap is measured from this tile's current edge value, so this
                            // must run before that edge is overwritten below.
                            altDelta = neighborEdgeAltitudes[j] - altitudes[j, 0];
                            primaryT = i / (float)blendAltitudeCount;
                            break;
                        case AdjacentDirection.Top:
                            altDelta = neighborEdgeAltitudes[i] - altitudes[resolution - 1, i];
                            primaryT = (resolution - 1 - j) / (float)blendAltitudeCount;
                            break;
                        case AdjacentDirection.Right:
                            altDelta = neighborEdgeAltitudes[j] - altitudes[j, resolution - 1];
                            primaryT = (resolution - 1 - i) / (float)blendAltitudeCount;
                            break;
                        default:
                            altDelta = neighborEdgeAltitudes[i] - altitudes[0, i];
                            primaryT = j / (float)blendAltitudeCount;
                            break;
                    }

                    // Lerp clamps t to 0..1, so points further in than blendAltitudeCount are left
                    // as they are.
                    altitudes[j, i] += Mathf.Lerp(altDelta, 0.0f, primaryT);
                }
            }

            // Completely align edge of this tile with its current neighbor since we've already guaranteed they
            // have the same resolution
            if (direction == AdjacentDirection.Left || direction == AdjacentDirection.Right)
            {
                for (int i = startY; i < endY; i += 1)
                {
                    // neighborEdgeAltitudes must have one entry per row or column; this needs the
                    // same resolution as this tile.
                    altitudes[i, edgeCoordinate] = neighborEdgeAltitudes[i];
                }
            }
            else
            {
                for (int i = startX; i < endX; i += 1)
                {
                    altitudes[edgeCoordinate, i] = neighborEdgeAltitudes[i];
                }
            }
        }

        /// <summary>
        /// Aligns the altitudes in the given corner of this Terrain with the neighbors two Terrain sharing that corner.
        /// This routine takes a weighted average between the contributions from either Terrain.
        /// </summary>
        private static void AlignCornerToTwoNeighbors(float[,] altitudes, DiagonalDirection direction,
            int startX, int endX, int startY, int endY, int horizontalBoundary, int verticalBoundary,
            int blendAltitudeCount, int resolution, float[] horizontalNeighborEdgeAltitudes,
            float[] verticalNeighborEdgeAltitudes)
        {
            for (int i = startX; i < endX; i += 1)
            {
                for (int j = startY; j < endY; j += 1)
                {
                    int horizontalOffset = 1; // The width of the corner u-shape: i.e. the distance of any point from the horizontal dir, then vertical dir
                    int verticalOffset = 1; // The height of the corner u-shape: i.e. the distance of any point from the vertical dir, then horizontal dir
                    switch (direction)
                    {
                        case DiagonalDirection.TopLeft:
                            horizontalOffset = i;
                            verticalOffset = (resolution - 1) - j;
                            break;
                        case DiagonalDirection.TopRight:
                            horizontalOffset = (resolution - 1) - i;
                            verticalOffset = (resolution - 1) - j;
                            break;
                        case DiagonalDirection.BottomRight:
                            horizontalOffset = (resolution - 1) - i;
                            verticalOffset = j;
                            break;
                        default:
                            horizontalOffset = i;
                            verticalOffset = j;
                            break;
                    }

                    // The boundary values are read before the edge overwrite below, so each gap is
                    // taken from the unblended edge.
                    float horizontalAltDelta = horizontalNeighborEdgeAltitudes[j] - altitudes[j, horizontalBoundary];
                    float verticalAltDelta = verticalNeighborEdgeAltitudes[i] - altitudes[verticalBoundary, i];
                    float horizontalT = horizontalOffset / (float)blendAltitudeCount;
                    float verticalT = verticalOffset / (float)blendAltitudeCount;

                    if (horizontalOffset + verticalOffset > blendAltitudeCount)
                    {
                        // Away from the corner each side's gap is applied with a linear falloff of
                        // its own and the two are added.
                        altitudes[j, i] += (1.0f - horizontalT) * horizontalAltDelta + (1.0f - verticalT) * verticalAltDelta;
                    }
                    else
                    {
                        // The inverse weights give more of the nearer edge's gap. At i and j both
                        // 0 the sum of weights is 0 and this is NaN, but the loop bounds start at
                        // 1 and stop short of resolution-1, so the edges are written separately
                        // below.
                        altitudes[j, i] += (verticalT / (verticalT + horizontalT)) * horizontalAltDelta +
                            (horizontalT / (verticalT + horizontalT)) * verticalAltDelta;
                    }
                }
            }

            // Now completely align the edges of this terrain to its two neighbors
            for (int i = startY; i < endY; i += 1)
            {
                altitudes[i, horizontalBoundary] = horizontalNeighborEdgeAltitudes[i];
            }

            for (int i = startX; i < endX; i += 1)
            {
                altitudes[verticalBoundary, i] = verticalNeighborEdgeAltitudes[i];
            }

            // Finally, after completely aligning with the horizontal neighbor, the corner should match the altitude of
            // the vertical neighbor
            altitudes[verticalBoundary, horizontalBoundary] = horizontalNeighborEdgeAltitudes[verticalBoundary];
        }

        private static void AlignCornerToDiagonalNeighbor(float[,] altitudes, int startX, int startY, int endX,
            int endY, int blendAltitudeCount, int verticalBoundary, int horizontalBoundary, float diagonalAltitude)
        {
            // A single gap, taken once at the corner, spreads over the area below.
            float diagonalAltDelta = diagonalAltitude - altitudes[verticalBoundary, horizontalBoundary];

            // This is a cone which rolls off as we move away from the corner. We take the distance from the corner
            // for our falloff.
            for (int i = startX; i < endX; i += 1)
            {
                for (int j = startY; j < endY; j += 1)
                {
                    // Distance is Manhattan, so the falloff is diamond-shaped; at or beyond
                    // blendAltitudeCount the lerp adds 0.
                    float distFromCorner = ((float)(Math.Abs(i - horizontalBoundary) +
                            Math.Abs(j - verticalBoundary))) / blendAltitudeCount;
                    altitudes[j, i] += Mathf.Lerp(diagonalAltDelta, 0.0f, distFromCorner);
                }
            }
        }

        /// <summary>
        /// Our terrains are built with two resolutions: an outer grid, and an inner, higher resolution grid.
        /// When terrains of different subdivisions adjoin, we need to align the outer grid resolution of the lower subdivision
        /// with the inner grid resolution of the higher subdivision. This can lead to significant discontinuities where a
        /// higher subdivision terrain adjoins one with lower resolution.
        ///
        /// In order to perform this alignment, we need to modify the altitude of a given Terrain for the N rows and columns which
        /// border the Terrain's far edge, where N = 20% of the resolution of this Terrain.
        /// </summary>
        public static void AlignAltitudesWithNeighbors(float[,] altitudes, UnityTerrainState leftNeighbor,
            UnityTerrainState topLeftNeighbor, UnityTerrainState topNeighbor, UnityTerrainState topRightNeighbor,
            UnityTerrainState rightNeighbor, UnityTerrainState bottomRightNeighbor, UnityTerrainState bottomNeighbor,
            UnityTerrainState bottomLeftNeighbor)
        {
            // Treats the grid as square: only dimension 0 is read.
            int resolution = altitudes.GetLength(0);

            // Completely align 20% of the edges of this Terrain with its neighbors -- we will
            // then blend the affected area according to its falloff radius
            int blendAltitudeCount = Mathf.CeilToInt(resolution * 0.2f);

            // Align with the four adjacent sides first -- we will then fix up corners, which need altitudes from two neighbors
            foreach (AdjacentDirection direction in Enum.GetValues(typeof(AdjacentDirection)))
            {
                float[] neighborEdgeAltitudes;
                int startX, endX, startY, endY, edgeCoordinate;

                switch (direction)
                {
                    case AdjacentDirection.Left:
                        if (leftNeighbor == null)
                        {
                            continue;
                        }

                        neighborEdgeAltitudes = leftNeighbor.RightEdgeAltitudes;
                        startX = 1;
                        endX = blendAltitudeCount;
                        // Start at 1 to skip the bottom corner block only when that neighbour
                        // exists; with no neighbour the full length is used.
                        startY = bottomNeighbor == null ? 0 : blendAltitudeCount;
                        endY = topNeighbor == null ? resolution : resolution - blendAltitudeCount;
                        edgeCoordinate = 0;
                        break;
                    case AdjacentDirection.Top:
                        if (topNeighbor == null)
                        {
                            continue;
                        }

                        neighborEdgeAltitudes = topNeighbor.BottomEdgeAltitudes;
                        startX = leftNeighbor == null ? 0 : blendAltitudeCount;
                        endX = rightNeighbor == null ? resolution : resolution - blendAltitudeCount;
                        startY = resolution - blendAltitudeCount;
                        // endY stops before the last row, since the edge row itself is set exactly
                        // in AlignSideToNeighbor.
                        endY = resolution - 1;
                        edgeCoordinate = resolution - 1;
                        break;
                    case AdjacentDirection.Right:
                        if (rightNeighbor == null)
                        {
                            continue;
                        }

                        neighborEdgeAltitudes = rightNeighbor.LeftEdgeAltitudes;
                        startX = resolution - blendAltitudeCount;
                        endX = resolution - 1;
                        startY = bottomNeighbor == null ? 0 : blendAltitudeCount;
                        endY = topNeighbor == null ? resolution : resolution - blendAltitudeCount;
                        edgeCoordinate = resolution - 1;
                        break;
                    default:
                        if (bottomNeighbor == null)
                        {
                            continue;
                        }

                        neighborEdgeAltitudes = bottomNeighbor.TopEdgeAltitudes;
                        startX = leftNeighbor == null ? 0 : blendAltitudeCount;
                        endX = rightNeighbor == null ? resolution : resolution - blendAltitudeCount;
                        startY = 1;
                        endY = blendAltitudeCount;
                        edgeCoordinate = 0;
                        break;
                }

                AlignSideToNeighbor(altitudes, direction, blendAltitudeCount, resolution, startX, endX, startY, endY,
                    edgeCoordinate, neighborEdgeAltitudes);
            }

            // Now repeat for each of the corners
            foreach (DiagonalDirection direction in Enum.GetValues(typeof(DiagonalDirection)))
            {
                float[] horizontalNeighborEdgeAltitudes, verticalNeighborEdgeAltitudes;
                int startX, endX, startY, endY, horizontalBoundary, verticalBoundary;
                // A corner blends with two sides or with the diagonal alone; when only one side
                // neighbour exists, neither applies and the corner keeps only that side's blend.
                bool hasTwoNeighbors, hasDiagonalNeighborOnly;
                switch (direction)
                {
                    case DiagonalDirection.TopLeft:
                        hasTwoNeighbors = topNeighbor != null && leftNeighbor != null;
                        hasDiagonalNeighborOnly = topNeighbor == null && leftNeighbor == null && topLeftNeighbor != null;
                        horizontalBoundary = 0;
                        verticalBoundary = resolution - 1;
                        break;
                    case DiagonalDirection.TopRight:
                        hasTwoNeighbors = topNeighbor != null && rightNeighbor != null;
                        hasDiagonalNeighborOnly = topNeighbor == null && rightNeighbor == null && topRightNeighbor != null;
                        horizontalBoundary = resolution - 1;
                        verticalBoundary = resolution - 1;
                        break;
                    case DiagonalDirection.BottomRight:
                        hasTwoNeighbors = bottomNeighbor != null && rightNeighbor != null;
                        hasDiagonalNeighborOnly = bottomNeighbor == null && rightNeighbor == null && bottomRightNeighbor != null;
                        horizontalBoundary = resolution - 1;
                        verticalBoundary = 0;
                        break;
                    default:
                        hasTwoNeighbors = bottomNeighbor != null && leftNeighbor != null;
                        hasDiagonalNeighborOnly = bottomNeighbor == null && leftNeighbor == null && bottomLeftNeighbor != null;
                        horizontalBoundary = 0;
                        verticalBoundary = 0;
                        break;
                }

                if (hasTwoNeighbors)
                {
                    switch (direction)
                    {
                        case DiagonalDirection.TopLeft:
                            horizontalNeighborEdgeAltitudes = leftNeighbor.RightEdgeAltitudes;
                            verticalNeighborEdgeAltitudes = topNeighbor.BottomEdgeAltitudes;
                            // The bounds start at 1 and end before resolution-1, so the weighted
                            // average never meets the zero-weight corner point.
                            startX = 1;
                            endX = blendAltitudeCount;
                            startY = resolution - blendAltitudeCount;
                            endY = resolution - 1;
                            break;
                        case DiagonalDirection.TopRight:
                            horizontalNeighborEdgeAltitudes = rightNeighbor.LeftEdgeAltitudes;
                            verticalNeighborEdgeAltitudes = topNeighbor.BottomEdgeAltitudes;
                            startX = resolution - blendAltitudeCount;
                            endX = resolution - 1;
                            startY = resolution - blendAltitudeCount;
                            endY = resolution - 1;
                            break;
                        case DiagonalDirection.BottomRight:
                            horizontalNeighborEdgeAltitudes = rightNeighbor.LeftEdgeAltitudes;
                            verticalNeighborEdgeAltitudes = bottomNeighbor.TopEdgeAltitudes;
                            startX = resolution - blendAltitudeCount;
                            endX = resolution - 1;
                            startY = 1;
                            endY = blendAltitudeCount;
                            break;
                        default:
                            horizontalNeighborEdgeAltitudes = leftNeighbor.RightEdgeAltitudes;
                            verticalNeighborEdgeAltitudes = bottomNeighbor.TopEdgeAltitudes;
                            startX = 1;
                            endX = blendAltitudeCount;
                            startY = 1;
                            endY = blendAltitudeCount;
                            break;
                    }

                    AlignCornerToTwoNeighbors(altitudes, direction, startX, endX, startY, endY, horizontalBoundary,
                        verticalBoundary, blendAltitudeCount, resolution, horizontalNeighborEdgeAltitudes,
                        verticalNeighborEdgeAltitudes);
                }

                if (hasDiagonalNeighborOnly)
                {
                    // We blend between this Terrain and the diagonal neighbors (i.e. where Terrains form more of an X-shape rather than L-shape)
                    // We will use a cone fall-off, where we determine the blend amount based on the difference between our distance from the corner
                    // and the falloff distance.
                    float diagonalAltitude;
                    switch (direction)
                    {
                        case DiagonalDirection.TopLeft:
                            startX = 0;
                            endX = blendAltitudeCount;
                            startY = resolution - blendAltitudeCount;
                            endY = resolution;
                            // The neighbour's corner point that touches this corner; it assumes
                            // the neighbour uses the same resolution.
                            diagonalAltitude = topLeftNeighbor.BottomEdgeAltitudes[resolution - 1];
                            break;
                        case DiagonalDirection.TopRight:
                            startX = resolution - blendAltitudeCount;
                            endX = resolution;
                            startY = resolution - blendAltitudeCount;
                            endY = resolution;
                            diagonalAltitude = topRightNeighbor.BottomEdgeAltitudes[0];
                            break;
                        case DiagonalDirection.BottomRight:
                            startX = resolution - blendAltitudeCount;
                            endX = resolution;
                            startY = 0;
                            endY = blendAltitudeCount;
                            diagonalAltitude = bottomRightNeighbor.TopEdgeAltitudes[0];
                            break;
                        default: // BottomLeft
                            startX = 0;
                            endX = blendAltitudeCount;
                            startY = 0;
                            endY = blendAltitudeCount;
                            diagonalAltitude = bottomLeftNeighbor.TopEdgeAltitudes[resolution - 1];
                            break;
                    }

                    AlignCornerToDiagonalNeighbor(altitudes, startX, startY, endX, endY, blendAltitudeCount,
                        verticalBoundary, horizontalBoundary, diagonalAltitude);
                }
            }
        }

        /// <summary>
        /// Returns the range of world-space heights of the terrain grid cells that cover the given
        /// <see cref="Bounds" /> in the xz-plane.
        /// </summary>
        public static void GetMinGridCoveringHeightRangeForBounds(Bounds bounds, UnityEngine.Terrain unityTerrain, out float minHeight,
            out float maxHeight)
        {
            // Heights are normalized to 0..1, and the xz grid spacing is size / (resolution - 1).
            int resolution = unityTerrain.terrainData.heightmapResolution;
            float unitLen = unityTerrain.terrainData.size.x / (resolution - 1);
            Vector3 terrainPosition = unityTerrain.GetPosition();

            // Going to terrain-local space assumes the terrain transform has no rotation or scale
            // that would change the grid mapping.
            Vector3 boundMinTLS = unityTerrain.transform.InverseTransformPoint(bounds.min);
            // Floor at the minimum and ceil at the maximum, so the sampled cells fully cover the
            // bounds.
            int startCol = Mathf.FloorToInt(boundMinTLS.x / unitLen);
            int startRow = Mathf.FloorToInt(boundMinTLS.z / unitLen);
            // Clamping keeps GetHeights inside the heightmap when the bounds reach past the
            // terrain; bounds entirely outside still give one edge row or column.
            startCol = Mathf.Clamp(startCol, 0, resolution - 1);
            startRow = Mathf.Clamp(startRow, 0, resolution - 1);

            Vector3 boundMaxTLS = unityTerrain.transform.InverseTransformPoint(bounds.max);
            int endCol = Mathf.CeilToInt(boundMaxTLS.x / unitLen);
            int endRow = Mathf.CeilToInt(boundMaxTLS.z / unitLen);
            endCol = Mathf.Clamp(endCol, 0, resolution - 1);
            endRow = Mathf.Clamp(endRow, 0, resolution - 1);

            int width = endCol - startCol + 1;
            int height = endRow - startRow + 1;
            float[,] heights = unityTerrain.terrainData.GetHeights(startCol, startRow, width, height);

            minHeight = float.MaxValue;
            maxHeight = float.MinValue;

            // This is an inclusive 2d bounding box of heights that covers the minimum xz-plane bounding box
            // in Unity tile space
            foreach (float sampleHeight in heights)
            {
                // Turns the normalized sample into a world height using the terrain's vertical
                // size and its y position.
                float worldHeight = sampleHeight * unityTerrain.terrainData.size.y + terrainPosition.y;
                minHeight = Mathf.Min(worldHeight, minHeight);
                maxHeight = Mathf.Max(worldHeight, maxHeight);
            }
        }
    }
}
