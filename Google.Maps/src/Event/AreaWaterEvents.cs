/*
 * Defines the argument and event types raised when an AreaWater feature is built.
 * WillCreateAreaWaterArgs carries the feature and its style, with writable fields a listener can
 * change. The WillCreate and DidCreate events are grouped in one serializable container so Unity
 * can store them.
 */
using Google.Maps.Feature;
using Google.Maps.Feature.Style;

namespace Google.Maps.Event
{
    public sealed class WillCreateAreaWaterArgs : WillCreateEventArgs<AreaWater, AreaWaterStyle>
    {
        public WillCreateAreaWaterArgs(AreaWater mapFeature, AreaWaterStyle style) : base(mapFeature, style) { }
    }

    // Events are listed in the order that they should occur.
    [System.Serializable]
    public class WillCreateAreaWaterEvent : ListenerCountingUnityEvent<WillCreateAreaWaterArgs> { }

    [System.Serializable]
    public class DidCreateAreaWaterEvent : ListenerCountingUnityEvent<DidCreateAreaWaterArgs> { }

    [System.Serializable]
    public sealed class AreaWaterEvents
    {
        // Events, in order of invocation.
        public WillCreateAreaWaterEvent WillCreate = new WillCreateAreaWaterEvent();
        /// <summary>
        /// Initialized inline, so a new AreaWaterEvents never holds null events and listeners can
        /// be added at once.
        /// </summary>
        public DidCreateAreaWaterEvent DidCreate = new DidCreateAreaWaterEvent();
    }
}
