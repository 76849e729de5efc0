/*
 * Defines the argument and event types raised when a LineWater feature is built.
 * WillCreateLineWaterArgs carries the feature and its style through the shared will-create base.
 * The WillCreate and DidCreate events sit in one serializable container whose fields are created
 * inline, so they are never null.
 */
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using System;

namespace Google.Maps.Event
{
    public sealed class WillCreateLineWaterArgs : WillCreateEventArgs<LineWater, LineWaterStyle>
    {
        public WillCreateLineWaterArgs(LineWater mapFeature, LineWaterStyle style) : base(mapFeature, style) { }
    }

    // Events are listed in the order that they should occur.
    [System.Serializable]
    public class WillCreateLineWaterEvent : ListenerCountingUnityEvent<WillCreateLineWaterArgs> { }

    [System.Serializable]
    public class DidCreateLineWaterEvent : ListenerCountingUnityEvent<DidCreateLineWaterArgs> { }

    [System.Serializable]
    public sealed class LineWaterEvents
    {
        // Events, in order of invocation.
        public WillCreateLineWaterEvent WillCreate = new WillCreateLineWaterEvent();
        public DidCreateLineWaterEvent DidCreate = new DidCreateLineWaterEvent();
    }
}
