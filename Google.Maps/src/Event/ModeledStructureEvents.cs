/*
 * Defines the argument and event types raised when a ModeledStructure feature is built.
 * WillCreateModeledStructureArgs exposes the feature and a writable style, cancel flag and static
 * batching policy through the generic will-create base. The WillCreate and DidCreate events are
 * grouped in a serializable container with inline-created fields.
 */
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using System;

namespace Google.Maps.Event
{
    public sealed class WillCreateModeledStructureArgs : WillCreateEventArgs<ModeledStructure, ModeledStructureStyle>
    {
        /// <summary>
        /// Only forwards to the base constructor, which sets the feature and style and leaves
        /// Cancel and StaticBatchingPolicy at their defaults.
        /// </summary>
        public WillCreateModeledStructureArgs(ModeledStructure mapFeature, ModeledStructureStyle style)
            : base(mapFeature, style) { }
    }

    // Events are listed in the order that they should occur.
    [System.Serializable]
    public class WillCreateModeledStructureEvent : ListenerCountingUnityEvent<WillCreateModeledStructureArgs> { }

    [System.Serializable]
    public class DidCreateModeledStructureEvent : ListenerCountingUnityEvent<DidCreateModeledStructureArgs> { }

    [System.Serializable]
    public sealed class ModeledStructureEvents
    {
        // Events, in order of invocation.
        public WillCreateModeledStructureEvent WillCreate = new WillCreateModeledStructureEvent();
        public DidCreateModeledStructureEvent DidCreate = new DidCreateModeledStructureEvent();
    }
}
