using Google.Maps.Coord;

namespace Google.Maps.Feature {
  /// <summary>
  /// Tile contents are stored in caches and must be able to move when the floating origin changes.
  /// </summary>
  internal interface ITileContent {
    /// <summary>
    /// Prepares this object for the floating origin at the given {@link Projection}.
    /// </summary>
    void TranslateAndUpdateFloatingOriginFromCoords(Projection projection);
  }
}
