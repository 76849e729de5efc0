using Google.Maps.Coord;

namespace Google.Maps.Unity {
  /// <summary>
  /// Turns a tile's objects on or off without destroying them.
  /// </summary>
  interface IGameObjectManager {
    /// <summary>
    /// Sets whether or not the GameObjects for the given tile are actives.
    /// </summary>
    void SetObjectsActive(TileCoord activateCoord, bool state);
  }
}
