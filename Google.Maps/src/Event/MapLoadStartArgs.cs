namespace Google.Maps.Event
{
    /// <summary>
    /// Provides context for the map load start event; a load carries no details.
    /// </summary>
    /// <seealso cref="MapLoadedArgs"/>
    public struct MapLoadStartArgs
    {
    }
}
