/*
 * Holds a terrain together with copies of the four border lines of its height array. Only the
 * edges are kept, not the full array.
 */
using UnityEngine;

namespace Google.Maps.Unity {
  internal class UnityTerrainState {
    /// <summary>
    /// Stores terrain heights for the given terrain alongside its edges.
    /// </summary>
    /// <param name="terrain">The terrain object.</param>
    /// <param name="altitudes">The terrain altitudes as Unity formats it.</param>
    public UnityTerrainState(UnityEngine.Terrain terrain, float[,] altitudes) {
      this.Terrain = terrain;
      // The altitudes array is indexed [y, x], so dimension 1 counts columns and dimension 0
      // counts rows. For a 3-row, 4-column array, the left and right edges get 3 values each, and
      // the top and bottom edges get 4.
      var heightsX = altitudes.GetLength(1);
      var heightsY = altitudes.GetLength(0);
      LeftEdgeAltitudes = new float[heightsY];
      TopEdgeAltitudes = new float[heightsX];
      RightEdgeAltitudes = new float[heightsY];
      BottomEdgeAltitudes = new float[heightsX];
      for (int i = 0; i < heightsY; ++i) {
        LeftEdgeAltitudes[i] = altitudes[i, 0];
      }
      for (int i = 0; i < heightsX; ++i) {
        // The top edge is the last row (heightsY - 1) and the bottom edge is row 0.
        TopEdgeAltitudes[i] = altitudes[heightsY - 1, i];
      }
      for (int i = 0; i < heightsY; ++i) {
        RightEdgeAltitudes[i] = altitudes[i, heightsX - 1];
      }
      for (int i = 0; i < heightsX; ++i) {
        BottomEdgeAltitudes[i] = altitudes[0, i];
      }
    }

    public readonly UnityEngine.Terrain Terrain;
    public readonly float[] LeftEdgeAltitudes;
    public readonly float[] TopEdgeAltitudes;
    public readonly float[] RightEdgeAltitudes;
    public readonly float[] BottomEdgeAltitudes;
  }
}
