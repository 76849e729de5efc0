using Google.Maps.Proto;

namespace Google.Maps.Logging {
  /// <summary>
  /// Interface for an object that sends log requests.
  /// </summary>
  interface ILogRequestSender {
    /// <summary>
    /// Sends a log request in a coroutine.
    /// </summary>
    /// <param name="request">The request to send.</param>
    /// <returns>The coroutine that sends the request.</returns>
    System.Collections.IEnumerator SendLogRequest(LogRequest request);
  }
}
