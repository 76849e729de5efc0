/*
 * Defines the argument and event types for each step of building and painting a Unity terrain, and
 * groups the six events in TerrainEvents. Args for the will-steps have writable fields, the
 * terrain style and the feature-mask render texture descriptor, so listeners can change what gets
 * built. The did-args and the pre-render args only hold readonly references to the Terrain or the
 * mask camera. AlphaMapsNeedPaintArgs lets a listener supply a painting coroutine and register
 * cleanup callbacks through a delegate given by the code raising the event.
 */
using Google.Maps.Terrain;
using System;
using System.Collections;
using UnityEngine;

namespace Google.Maps.Event
{
    public sealed class WillCreateTerrainArgs
    {
        /// <summary>
        /// Left writable, unlike the fields of the did-args, so a WillCreate listener can assign a
        /// different style.
        /// </summary>
        public TerrainStyle Style;

        public WillCreateTerrainArgs(TerrainStyle style)
        {
            Style = style;
        }
    }

    public sealed class DidCreateTerrainArgs
    {
        public readonly UnityEngine.Terrain Terrain;

        public DidCreateTerrainArgs(UnityEngine.Terrain terrain)
        {
            Terrain = terrain;
        }
    }

    public sealed class WillCreateFeatureMaskTextureArgs
    {
        /// <summary>
        /// RenderTextureDescriptor is a struct, so this field holds its own copy. A listener's
        /// changes reach the caller only through this field on the args object, not through the
        /// value first passed to the constructor.
        /// </summary>
        public RenderTextureDescriptor FeatureMaskRenderTextureDescriptor;

        public WillCreateFeatureMaskTextureArgs(RenderTextureDescriptor featureMaskRenderTextureDescriptor)
        {
            FeatureMaskRenderTextureDescriptor = featureMaskRenderTextureDescriptor;
        }
    }

    public sealed class FeatureMaskPreRenderArgs
    {
        /// <summary>
        /// The camera that renders the feature mask, passed before it renders so a listener can
        /// adjust it.
        /// </summary>
        public readonly Camera FeatureMaskCamera;

        public FeatureMaskPreRenderArgs(Camera featureMaskCamera)
        {
            FeatureMaskCamera = featureMaskCamera;
        }
    }

    public sealed class AlphaMapsNeedPaintArgs
    {
        public readonly UnityEngine.Terrain Terrain;
        public readonly RenderTexture FeatureMaskRenderTexture;

        /// <summary>
        /// Not set by the constructor, so it stays null unless a listener assigns an IEnumerator
        /// for the painting work.
        /// </summary>
        public IEnumerator PaintingCoroutine;
        /// <summary>
        /// Supplied by the code raising the event. A listener calls it with an Action to register
        /// that action as a finalizer.
        /// </summary>
        public readonly Action<Action> RegisterFinalizer;

        public AlphaMapsNeedPaintArgs(
            UnityEngine.Terrain terrain,
            RenderTexture featureMaskRenderTexture,
            Action<Action> registerFinalizer)
        {
            Terrain = terrain;
            FeatureMaskRenderTexture = featureMaskRenderTexture;
            RegisterFinalizer = registerFinalizer;
        }
    }

    public sealed class DidPaintTerrainArgs
    {
        public readonly UnityEngine.Terrain Terrain;

        public DidPaintTerrainArgs(UnityEngine.Terrain terrain)
        {
            Terrain = terrain;
        }
    }

    // Events are listed in the order that they should occur.
    [System.Serializable]
    public class WillCreateTerrainEvent : ListenerCountingUnityEvent<WillCreateTerrainArgs> { }
    [System.Serializable]
    public class DidCreateTerrainEvent : ListenerCountingUnityEvent<DidCreateTerrainArgs> { }
    [System.Serializable]
    public class FeatureMaskPreRenderEvent : ListenerCountingUnityEvent<FeatureMaskPreRenderArgs> { }
    [System.Serializable]
    public class WillCreateFeatureMaskTextureEvent : ListenerCountingUnityEvent<WillCreateFeatureMaskTextureArgs> { }
    [System.Serializable]
    public class AlphaMapsNeedPaintEvent : ListenerCountingUnityEvent<AlphaMapsNeedPaintArgs> { }
    [System.Serializable]
    public class DidPaintTerrainEvent : ListenerCountingUnityEvent<DidPaintTerrainArgs> { }

    [System.Serializable]
    public sealed class TerrainEvents
    {
        // Events, in order of invocation.
        public WillCreateTerrainEvent WillCreate = new WillCreateTerrainEvent();
        public DidCreateTerrainEvent DidCreate = new DidCreateTerrainEvent();
        public FeatureMaskPreRenderEvent FeatureMaskPreRender = new FeatureMaskPreRenderEvent();
        public WillCreateFeatureMaskTextureEvent WillCreateFeatureMaskTexture = new WillCreateFeatureMaskTextureEvent();
        public AlphaMapsNeedPaintEvent AlphaMapsNeedPaint = new AlphaMapsNeedPaintEvent();
        public DidPaintTerrainEvent DidPaint = new DidPaintTerrainEvent();
    }
}
