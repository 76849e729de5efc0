using System;

namespace Google.Maps.Exception
{
    /// <summary>
    ///   MapsException is the base exception class for all exceptions in the Google Maps SDK for Unity.
    /// </summary>
    /// <seealso cref="System.Exception" />
    public class MapsException : System.Exception
    {
        /// <summary>
        /// Root of the package's exception types, so catching it catches them all.
        /// </summary>
        public MapsException()
        {
        }

        public MapsException(string message) : base(message)
        {
        }

        public MapsException(string message, System.Exception inner) : base(message, inner)
        {
        }
    }
}
