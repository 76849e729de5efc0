using System;

namespace Google.Maps.Event
{
    /// <summary>
    /// Provides context for load errors.
    /// </summary>
    /// <seealso cref="MapLoadStartArgs"/>
    public class ErrorArgs : EventArgs
    {
        /// <summary>
        /// Provides detail for the error type.
        /// </summary>
        public enum DetailedErrorEnum
        {
            /// <summary>Request succeeded.</summary>
            None,
            /// <summary>Client is not the required Maps SDK version.</summary>
            UnsupportedClientVersion,
            /// <summary>Client-side error occurred.</summary>
            ClientError,
            /// <summary>Network error occurred.</summary>
            NetworkError,
            /// <summary>Invalid client request.</summary>
            InvalidRequest,
            /// <summary>The API key passed to the Google Map Tiles API does not have permissions to make the request.</summary>
            PermissionDenied,
            /// <summary>Region is not supported by Google Map Tiles API.</summary>
            NotFound,
            /// <summary>Accessed Google Map Tiles too frequently.</summary>
            OutOfQuota,
            /// <summary>The server is unable to process the request at this time.</summary>
            ServerError,
            /// <summary>Unknown error occurred.</summary>
            Unknown    // Error message has other information.
        }

        /// <summary>
        /// HTTP response code from the load request.
        /// </summary>
        public readonly long HttpResponseCode;

        /// <summary>
        /// Detailed information of the error.
        /// May be more specific than <see cref="HttpResponseCode"/>.
        /// </summary>
        public readonly DetailedErrorEnum DetailedErrorCode;

        /// <summary>
        /// Detailed message about the reason code.
        /// </summary>
        public readonly string Message;

        /// <summary>
        /// Builds error arguments from a known HTTP response code.
        /// </summary>
        internal ErrorArgs(long httpResponseCode, DetailedErrorEnum detailedError, string message)
        {
            HttpResponseCode = httpResponseCode;
            DetailedErrorCode = detailedError;
            Message = message;
        }

        /// <summary>
        /// For failures with no HTTP response, such as client-side errors. The code is set to 0,
        /// which HttpCodeToDetailedError maps to NetworkError.
        /// </summary>
        internal ErrorArgs(DetailedErrorEnum detailedError, string message)
        {
            HttpResponseCode = 0L;
            DetailedErrorCode = detailedError;
            Message = message;
        }

        /// <summary>
        /// Maps an HTTP status to an error kind. Both 500 and 503 map to ServerError, 0 maps to
        /// NetworkError, and any code not listed, such as 401, maps to Unknown.
        /// </summary>
        internal static DetailedErrorEnum HttpCodeToDetailedError(long httpCode)
        {
            switch (httpCode)
            {
                case 200L:
                    return DetailedErrorEnum.None;
                case 400L:
                    return DetailedErrorEnum.InvalidRequest;
                case 403L:
                    return DetailedErrorEnum.PermissionDenied;
                case 404L:
                    return DetailedErrorEnum.NotFound;
                case 429L:
                    return DetailedErrorEnum.OutOfQuota;
                case 500L:
                case 503L:
                    return DetailedErrorEnum.ServerError;
                case 0L:
                    return DetailedErrorEnum.NetworkError;
                default:
                    return DetailedErrorEnum.Unknown;
            }
        }


        /// <summary>
        /// Converts the `ErrorArgs` object to a human-readable string.
        /// </summary>
        public override string ToString()
        {
            // Simple format for all ErrorArgs types.
            return $"{DetailedErrorCode} ({HttpResponseCode}) {Message}";
        }
    }
}
