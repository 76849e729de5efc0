namespace Google.Maps.Event
{
    /// <summary>
    /// Provides context for map loaded event.
    /// </summary>
    public struct MapLoadedArgs
    {
        /// <summary>
        /// How many errors occurred while loading. The map may still be usable
        /// even if there were errors, as some may be recoverable or non-fatal.
        /// </summary>
        public readonly int Errors;

        /// <summary>
        /// The count of errors seen during the load; a value above zero does not mean the map
        /// failed to load.
        /// </summary>
        internal MapLoadedArgs(int errors)
        {
            Errors = errors;
        }
    }
}
