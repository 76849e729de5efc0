using System.Collections.Generic;
using Google.Maps.Coord;

namespace Google.Maps.Unity.Attribution {
  /// <summary>
  /// Stores attribution data on a per-tile basis, and reassembles provider lists when
  /// tiles are loaded or unloaded.
  /// </summary>
  internal interface IAttribution {

    /// <summary>
    /// Sets whether or not the attribution component is enabled.
    /// </summary>
    bool IsActive { get; set; }

    /// <summary>
    /// Adds the given list of attribution providers for a given tile.
    /// </summary>
    void AddProviders(IList<string> providers, TileCoord tileCoord);

    /// <summary>
    /// Removes attribution providers for textures that are no longer loaded..
    /// </summary>
    void RemoveProviders(TileCoord tileCoord);

    /// <summary>
    /// Infers what textures are visible given the visible tiles, and updates the list
    /// of providers to map.
    /// </summary>
    void SetVisibleProvidersFromCoords(IList<TileCoord> coords);

    /// <summary>
    /// Gets the full list of attribution credits for the currently active set of attribution
    /// providers.
    /// </summary>
    IEnumerable<string> GetVisibleProviders();
  }
}
