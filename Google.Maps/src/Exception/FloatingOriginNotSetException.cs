namespace Google.Maps.Exception
{
    /// <summary>
    ///   FloatingOriginNotSetException is thrown when a floating origin has not been set during initialization.
    /// </summary>
    /// <seealso cref="MapsException"/>
    public class FloatingOriginNotSetException : MapsException
    {
        /// <summary>
        /// The message points to Coords.InitFloatingOrigin as the required initialization step.
        /// </summary>
        public FloatingOriginNotSetException() : base("Floating origin has not been set. See Coords.InitFloatingOrigin().") { }
    }
}
