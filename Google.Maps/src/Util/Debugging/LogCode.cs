namespace Google.Maps.Util.Debugging
{
    /// <summary>
    /// Codes that tag the SDK's log messages, so that a message can be recognised whatever its
    /// text says.
    /// </summary>
    internal static class LogCode
    {
        public enum Code
        {
            AndroidCertificateFingerprintError,
            UnsupportedZoomLevelError,
            InvalidAttributionStateError,
        }
    }
}
