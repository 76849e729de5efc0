using System.Collections.Generic;

namespace Google.Maps.Util {
  /// <summary>
  /// Interface for a factory of requests.
  /// </summary>
  interface IRequestFactory {
    /// <summary>
    /// Each request takes its own timeout in seconds; headers may be set per request.
    /// </summary>
    RequestBase createGetRequest(string url, Dictionary<string, string> headers, int timeoutSeconds);
    RequestBase createPostRequest(string url, byte[] postData, Dictionary<string, string> headers,
        int timeoutSeconds);
  }
}
