using UnityEngine;

namespace Google.Maps.Coord {
  /// <summary>
  /// Shared scale for tile-local space: coordinates run from 0 to Extent, and building heights are
  /// snapped to BuildingHeightResolution, so 1.03 becomes 1.0.
  /// </summary>
  internal static class TileLocalCoord {
    // Extent of the local tile coordinates. 256^2 is a nice, round number,
    // similar to OpenStreetMap, Google Tile Mercator Projection, and Bing 
    // (http://msdn.microsoft.com/en-us/library/bb259689.aspx), as well as 
    // Slippy Maps.
    public const float Extent = 256.0f;

    // The resolution to which building heights are rounded to when initially built.
    // This value allows us to save three bits of information (8 values).
    public const float BuildingHeightResolution = 0.0625f;
  }
}
