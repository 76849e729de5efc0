using System;
using System.Diagnostics.CodeAnalysis;

namespace Google.Maps.Event
{
    /// <summary>
    /// A public class containing all events that the callee can subscribe to in terms of
    /// road lattice events.
    /// </summary>
    [Serializable]
    [SuppressMessage
    (
        "Microsoft.Design", "CA2227:CollectionPropertiesShouldBeReadOnly",
        Justification = "We need to expose the DidModify event for the Unity " +
            "'prefab' editor to modify.")]
    [SuppressMessage("Design", "CA1034:NestedTypesShouldNotBeVisible",
        Justification = "We need nested types for the Unity 'prefab' editor to modify.")]
    public sealed class RoadLatticeEvents
    {
        /// <summary>
        /// This event is called every time the road-lattice is modified, allowing
        /// one to customize traffic behavior, i.e., the settings of traffic controllers and
        /// traffic signals.
        /// </summary>
        public DidModifyRoadLatticeEvent DidModify = new DidModifyRoadLatticeEvent();
    }
}
