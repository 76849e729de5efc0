/*
 * Creates unsent WwwRequest coroutines behind IRequestFactory, so that RetryingRequest can build a
 * fresh request for each attempt.
 */
using System.Collections.Generic;

namespace Google.Maps.Util
{
  /// <summary>
  /// A factory to create new <see cref="WwwRequest"/> objects.
  /// </summary>
  internal sealed class WwwRequestFactory : IRequestFactory
  {
    public RequestBase createGetRequest(
      string url,
      Dictionary<string, string> headers,
      int timeoutSeconds)
    {
      return WwwRequest.CreateGetRequest(url, headers, timeoutSeconds);
    }

    public RequestBase createPostRequest(
        string url,
        byte[] data,
        Dictionary<string, string> headers,
        int timeoutSeconds)
    {
      // Nothing is sent yet; the web request starts on the returned object's first MoveNext.
      return WwwRequest.CreatePostRequest(url, data, headers, timeoutSeconds);
    }
  }
}
