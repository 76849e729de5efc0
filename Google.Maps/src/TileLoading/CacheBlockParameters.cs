using Google.Maps.Coord;
using System;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// Identifies a <see cref="CacheBlock"/>, which contains tiles stored in the same slot in a
  /// <see cref="MemoryCache"/> or <see cref="DiskCache"/>.
  /// </summary>
  /// <remarks>
  /// Most tiles operate this way because each has its own <see cref="MemoryCache"/> and
  /// <see cref="DiskCache"/> slot, but sub-tiles are instead stored in a cache block of
  /// neighbouring tiles that were returned together in a single response to a batch request.
  /// </remarks>
  [Serializable]
  internal struct CacheBlockParameters {
    /// <summary>
    /// Gets the global tile parameters for the top left corner of the block to which these
    /// coordinates refer.
    /// </summary>
    public readonly TileParameters TopLeft;

    /// <summary>
    /// Gets the width of the <see cref="CacheBlock"/>.
    /// </summary>
    public readonly int Width;

    /// <summary>
    /// Gets the height of the <see cref="CacheBlock"/>.
    /// </summary>
    public readonly int Height;

    /// <summary>
    /// Initializes a new instance of the <see cref="CacheBlockParameters"/> structure with the
    /// specified width, height and origin.
    /// </summary>
    /// <param name="tileParameters">The coordinate of any tile within this block.</param>
    /// <param name="width">The width in tiles of the block.</param>
    /// <param name="height">The height in tiles of the block.</param>
    public CacheBlockParameters(TileParameters tileParameters, int width, int height) {
      // Rounds the given coord down to the block grid. For example, X=13 and Y=6 with a 4x4 block
      // give residues 1 and 2, so TopLeft is (12, 4).
      Width = width;
      Height = height;
      int xResidue = tileParameters.Coord.X % Width;
      int yResidue = tileParameters.Coord.Y % Height;
      TopLeft = new TileParameters(
          new TileCoord(tileParameters.Coord.X - xResidue,
                        tileParameters.Coord.Y - yResidue,
                        tileParameters.Coord.Zoom,
                        sanitized: true),
                        tileParameters.Options);
    }
  }
}
