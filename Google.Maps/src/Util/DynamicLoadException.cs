using System;

namespace Google.Maps.Util
{
    /// <summary>
    /// Thrown when functionality that must be loaded dynamically is not available.
    /// </summary>
    internal class DynamicLoadException : System.Exception
    {
        /// <summary>
        /// Thrown by UnityEditorProxyStub when an editor-only call reaches it.
        /// </summary>
        public DynamicLoadException()
        {
        }

        public DynamicLoadException(string message) : base(message)
        {
        }
    }
}
