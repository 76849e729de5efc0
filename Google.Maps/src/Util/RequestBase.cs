using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace Google.Maps.Util
{
  /// <summary>
  /// A base class for derived request types.
  /// This class is not concrete, but derived types provide Coroutine-compatible request execution.
  /// </summary>
  internal abstract class RequestBase : IEnumerator
  {
    /// <summary>
    /// Supported initial request methods.
    /// </summary>
    protected enum MethodType
    {
      /// <summary>
      /// Retrieves a resource identified by a specific URL.
      /// </summary>
      Get,

      /// <summary>
      /// Sends data to the server for further processing.
      /// </summary>
      Post
    }

    /// <summary>
    /// True if the request has completed.
    /// </summary>
    public bool IsDone;

    /// <summary>
    /// True if the request completed in a failure state.
    /// </summary>
    public bool IsError;

    /// <summary>
    /// A detailed error string if <see cref="IsError"/> is true.
    /// </summary>
    public string Error;

    /// <summary>
    /// The raw data, as a byte array, returned by the request.
    /// </summary>
    public byte[] Response;

    /// <summary>
    /// The response code associated with this request.  Standard HTTP response code interpretation applies.
    /// E.g. 200 for a successful request, 400 for invalid arguments, etc.
    /// </summary>
    public long ResponseCode;

    /// <summary>
    /// HTTP headers that may have been present in the server's response.
    /// 
    /// Note that string keys may be of mixed case for this member, but Unity's UnityWebRequest returns specific
    /// formatting (all lower case with trimmed whitespace).
    /// 
    /// Note also that this member may remain uninitialized for certain platforms and response types, so please
    /// recognize that this coroutine approach is not well-suited for streaming data.  You should be certain that your
    /// use employs simple request / response data for well-known servers with non-streaming responses and requires
    /// the use of headers in the response.
    /// </summary>
    public Dictionary<string, string> ResponseHeaders;

    /// <summary>
    /// Standard IEnumerator interface for coroutines.
    /// </summary>
    /// <returns>True while the coroutine should keep executing.</returns>
    public abstract bool MoveNext();

    /// <summary>
    /// Standard IEnumerator interface for coroutines.
    /// </summary>
    public void Reset()
    {
      // A request runs once and cannot be restarted.
      throw new NotSupportedException();
    }

    /// <summary>
    /// Standard IEnumerator.Current accessor.
    /// </summary>
    public abstract object Current { get; }
  }
}
