using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;

namespace Google.Maps.Util
{
  /// <summary>
  /// A coroutine to perform an arbitrary GET or POST request, allowing many concurrent requests and
  /// yielding until certain results are available.
  /// </summary>
  internal sealed class WwwRequest : RequestBase
  {
    /// <summary>
    /// States of the request.
    /// </summary>
    private enum State
    {
      /// <summary>
      /// Initial state before any request has been made.
      /// </summary>
      NotStarted = 0,

      /// <summary>
      /// We've started a request and are waiting for it to complete.
      /// </summary>
      Started,

      /// <summary>
      /// We're done.
      /// </summary>
      Finished
    }

    // Current state, used when MoveNext() is called, as detailed below.
    private State CurrentState = State.NotStarted;

    // Request object.
    private readonly UnityWebRequest Request;
    private UnityWebRequestAsyncOperation RequestOperation;

    // Helper methods used to implement creation of both GET and POST requests via a single ctor.
    private WwwRequest(string url, Dictionary<string, string> headers, byte[] postData,
        int timeoutSeconds, MethodType method)
    {
      Request = new UnityWebRequest(url);
      if (method == MethodType.Get)
      {
        Request.method = "GET";
      }
      else
      {
        Request.method = "POST";
        Request.uploadHandler = new UploadHandlerRaw(postData);
      }
      Request.downloadHandler = new DownloadHandlerBuffer();
      // headers is enumerated without a null check, so a GET created with null headers throws
      // here.
      foreach (var header in headers)
      {
        Request.SetRequestHeader(header.Key, header.Value);
      }

      // This line will fail on some versions of Unity, which we will ignore.
      try
      {
        Request.timeout = timeoutSeconds;
      }
      catch (MissingMethodException)
      {
        // It is okay for the method to be missing.
        // On platforms that don't support this method, the timeout will be ignored.
      }
    }

    public static WwwRequest CreatePostRequest(string url, byte[] postData,
        Dictionary<string, string> headers, int timeoutSeconds)
    {
      return new WwwRequest(url, headers, postData, timeoutSeconds, MethodType.Post);
    }

    public static WwwRequest CreateGetRequest(string url, Dictionary<string, string> headers,
        int timeoutSeconds)
    {
      return new WwwRequest(url, headers, null, timeoutSeconds, MethodType.Get);
    }

    /// <summary>
    /// Starts the request, then collects its results once it has completed.
    /// </summary>
    /// <returns>True if there is more to do.</returns>
    public override bool MoveNext()
    {
      switch (CurrentState)
      {
        case State.NotStarted:
          // Current becomes the async operation, so Unity resumes this coroutine once the send
          // finishes.
          RequestOperation = Request.SendWebRequest();
          CurrentState = State.Started;
          // First call to MoveNext, but we're not done yet.
          return true;

        case State.Started:
          CurrentState = State.Finished;
          IsDone = true;
          // Both network failures and HTTP error status codes count as errors. RetryingRequest
          // relies on this to decide whether to retry.
          IsError = Request.isNetworkError || Request.isHttpError;
          Error = Request.error;
          Response = Request.downloadHandler.data;
          ResponseCode = Request.responseCode;
          ResponseHeaders = Request.GetResponseHeaders();

          // Finished.
          return false;

        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// <see cref="IEnumerator.Current"/>.
    /// </summary>
    public override object Current
    {
      get { return RequestOperation; }
    }
  }
}
