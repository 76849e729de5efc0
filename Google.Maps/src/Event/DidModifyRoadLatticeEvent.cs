using UnityEngine.Events;

namespace Google.Maps.Event
{
    /// <summary>
    /// An event for listening to road lattice modifications.
    /// </summary>
    [System.Serializable]
    public sealed class DidModifyRoadLatticeEvent : UnityEvent<DidModifyRoadLatticeArgs>
    {
    }
}
