using UnityEngine;
using UnityEngine.Events;

namespace Google.Maps.Event
{
    /// <summary>
    /// Only LoadError counts its listeners; the other map events are plain UnityEvents.
    /// </summary>
    [System.Serializable]
    public class MapLoadStartEvent : UnityEvent<MapLoadStartArgs> { }

    [System.Serializable]
    public class MapLoadedEvent : UnityEvent<MapLoadedArgs> { }

    [System.Serializable]
    public class MapLoadErrorEvent : ListenerCountingUnityEvent<MapLoadErrorArgs> { }

    [System.Serializable]
    public class MapLoadProgressEvent : UnityEvent<MapLoadProgressArgs> { }

    /// <summary>
    /// <para>
    /// [Released]
    /// Collection of Started, Loaded, Error and Progress events for IMap root.
    /// </para>
    /// </summary>
    [System.Serializable]
    public sealed class MapEvents
    {
        // Events, in order of invocation.
        public MapLoadStartEvent LoadStart = new MapLoadStartEvent();
        public MapLoadedEvent Loaded = new MapLoadedEvent();
        public MapLoadErrorEvent LoadError = new MapLoadErrorEvent();
        public MapLoadProgressEvent Progress = new MapLoadProgressEvent();

        /// <summary>
        /// Logs the error itself when no one listens, and hands it to the listeners otherwise. The
        /// two paths never both run.
        /// </summary>
        internal void InvokeLoadError(MapLoadErrorArgs args)
        {
            // No listeners to the other events means that we should log the error.
            // Distinguish between retriable and non-retriable errors because:
            //
            //  a) We don't want retriable (transient) errors to show by default
            //  in the Unity editor, because retriable errors do usually recover on
            //  a future request, so the error spam would be very noisy and users would
            //  lose patience by having to clear their console frequently.
            //
            //  b) We do want non-retriable (permanent) errors to appear
            //  in the Unity editor, because those could be problems that took down an
            //  entire map chunk, and we don't want that to be silent by default in
            //  the Unity editor.
            if (this.LoadError.GetTotalListenerCount() == 0)
            {
                // Errors that will be retried are logged as warnings, so transient failures do not
                // fill the console with errors.
                if (args.Retry)
                {
                    Debug.LogWarning(args);
                }
                else
                {
                    Debug.LogError(args);
                }
            }
            else
            {
                // Once any listener is attached, the error is not logged here, so the listeners
                // are responsible for reporting it.
                LoadError.Invoke(args);
            }
        }
    }
}
