/*
 * Defines the argument and event types raised when a Region feature is built. WillCreateRegionArgs
 * carries the region and its RegionStyle. The WillCreate and DidCreate events are grouped in a
 * serializable container whose fields are created inline, so they are never null.
 */
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using System;

namespace Google.Maps.Event
{
    public sealed class WillCreateRegionArgs : WillCreateEventArgs<Region, RegionStyle>
    {
        public WillCreateRegionArgs(Region mapFeature, RegionStyle style) : base(mapFeature, style) { }
    }


    // Events are listed in the order that they should occur.
    [System.Serializable]
    public class WillCreateRegionEvent : ListenerCountingUnityEvent<WillCreateRegionArgs> { }

    [System.Serializable]
    public class DidCreateRegionEvent : ListenerCountingUnityEvent<DidCreateRegionArgs> { }

    [System.Serializable]
    public sealed class RegionEvents
    {
        // Events, in order of invocation.
        public WillCreateRegionEvent WillCreate = new WillCreateRegionEvent();
        public DidCreateRegionEvent DidCreate = new DidCreateRegionEvent();
    }
}
