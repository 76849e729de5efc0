using System;

namespace Google.Maps.Logging {
  /// <summary>
  /// Flags allow several regions to be combined, e.g. Terrain | Network is 9; each member must take
  /// its own bit.
  /// </summary>
  [Flags]
  enum CodeRegion {
    // Magic value 0 means no registered code region (this means either we haven't labeled a region
    // properly, or something ran during Unity initialization prior to creation of the
    // LoggableCodeRegionManager.)
    Unknown = 0,
    /// <summary>
    /// Zero is reserved for Unknown, so real regions begin at bit 0, value 1.
    /// </summary>
    Terrain = (1 << 0),
    RoadLattice = (1 << 1),
    GameObjectCreation = (1 << 2),
    Network = (1 << 3),
    Logging = (1 << 4),
  };
}
