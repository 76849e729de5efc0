/*
 * Internal load and unload notifications for map chunks. LoadMapChunkArgs pairs a chunk identifier
 * with the features it contains, while UnloadMapChunkArgs carries only the identifier.
 * MapFeatureEvents exposes one UnityEvent of each kind. The identifier is typed object, so
 * matching an unload to its earlier load relies on the identifier type's own equality.
 */
using System;
using System.Collections.Generic;
using Google.Maps.Feature;
using UnityEngine.Events;

namespace Google.Maps.Event
{
    internal class LoadMapChunkArgs
    {
        public readonly object ChunkId;
        /// <summary>
        /// Exposed as IEnumerable, so it may be a lazy sequence such as an iterator; each
        /// enumeration can run the producer again.
        /// </summary>
        public readonly IEnumerable<MapFeature> MapFeatures;

        public LoadMapChunkArgs(object chunkId, IEnumerable<MapFeature> mapFeatures)
        {
            ChunkId = chunkId;
            MapFeatures = mapFeatures;
        }
    }

    internal class UnloadMapChunkArgs
    {
        public readonly object ChunkId;

        public UnloadMapChunkArgs(object chunkId)
        {
            ChunkId = chunkId;
        }
    }

    [Serializable]
    internal class LoadMapChunkEvent : UnityEvent<LoadMapChunkArgs> { }

    [Serializable]
    internal class UnloadMapChunkEvent : UnityEvent<UnloadMapChunkArgs> { }

    ///<summary>
    ///MapFeatureEvents is a collection of Load and Unload events for map chunks.
    ///</summary>
    internal sealed class MapFeatureEvents
    {
        /// <summary>
        /// Both events are readonly fields, so a container keeps the same event objects, and the
        /// listeners attached to them, for its whole lifetime.
        /// </summary>
        public readonly LoadMapChunkEvent Load = new LoadMapChunkEvent();
        public readonly UnloadMapChunkEvent Unload = new UnloadMapChunkEvent();
    }
}
