/*
 * Defines the argument and event types raised when a Segment feature is built.
 * WillCreateSegmentArgs carries the segment and its SegmentStyle through the will-create base. The
 * WillCreate and DidCreate events are grouped in a serializable container whose fields are created
 * inline, so they are never null.
 */
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using System;

namespace Google.Maps.Event
{
    public sealed class WillCreateSegmentArgs : WillCreateEventArgs<Segment, SegmentStyle>
    {
        public WillCreateSegmentArgs(Segment mapFeature, SegmentStyle style) : base(mapFeature, style) { }
    }

    // Events are listed in the order that they should occur.
    [System.Serializable]
    public class WillCreateSegmentEvent : ListenerCountingUnityEvent<WillCreateSegmentArgs> { }

    [System.Serializable]
    public class DidCreateSegmentEvent : ListenerCountingUnityEvent<DidCreateSegmentArgs> { }

    [System.Serializable]
    public sealed class SegmentEvents
    {
        // Events, in order of invocation.
        public WillCreateSegmentEvent WillCreate = new WillCreateSegmentEvent();
        public DidCreateSegmentEvent DidCreate = new DidCreateSegmentEvent();
    }
}
