using Google.Maps.Unity.Intersections;

namespace Google.Maps.Event
{
    /// <summary>
    /// Provides event args for road lattice "did modify" events.
    /// </summary>
    public sealed class DidModifyRoadLatticeArgs
    {
        /// <summary>
        /// The modified <see cref="RoadLattice" />.
        /// </summary>
        public readonly RoadLattice RoadLattice;

        /// <summary>
        /// Initializes a new instance of the <see cref="DidModifyRoadLatticeArgs" /> class.
        /// </summary>
        /// <param name="roadLattice">
        ///  The modified <see cref="RoadLattice" />.
        /// </param>
        public DidModifyRoadLatticeArgs(RoadLattice roadLattice)
        {
            // Stored as given and never reassigned, so every handler sees the same lattice. Null
            // is not rejected.
            RoadLattice = roadLattice;
        }
    }
}
