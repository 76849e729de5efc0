using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Google.Maps.Util
{
  /// <summary>
  /// A coroutine which will retry a request in the case of a failure up to a given number of times,
  /// sleeping between attempts.
  /// </summary>
  internal sealed class RetryingRequest : RequestBase
  {
    /// <summary>
    /// States of the retrying request.
    /// </summary>
    private enum State
    {
      /// <summary>
      /// Initial state before any attempt has been made.
      /// </summary>
      NotStarted = 0,

      /// <summary>
      /// We've started sending a request and are waiting for it to complete.
      /// </summary>
      SendingRequest,

      /// <summary>
      /// We've decided to retry the request and are waiting before
      /// sending another request.
      /// </summary>
      Waiting,

      /// <summary>
      /// We've completed all attempts.
      /// </summary>
      Finished
    }

    /// <summary>
    /// Pre-made headers for post requests.
    /// </summary>
    private readonly Dictionary<string, string> DefaultPostHeaders = new Dictionary<string, string>
    {
      { "Content-Type", "application/x-protobuf" }
    };

    private readonly int MaxAttempts;

    private readonly int TimeoutSeconds;

    private readonly float DelayJitterSeconds;

    private IRequestFactory RequestFactory = new WwwRequestFactory();

    private float RetryIntervalSeconds;

    private readonly float MaxRetryIntervalSeconds;

    const int DefaultMaxAttempts = 3;

    const float DefaultMaxRetryIntervalSeconds = 30.0f;

    const float DefaultDelayJitterSeconds = 1.0f;

    const int DefaultTimeoutSeconds = 30;

    const float DefaultInitialRetryIntervalSeconds = 0.5f;

    /// <summary>
    /// The current number of attempts.
    /// </summary>
    private int Attempt = 0;

    /// <summary>
    /// The current state.
    /// </summary>
    private State CurrentState = State.NotStarted;

    /// <summary>
    /// The currently executing request.
    /// </summary>
    private RequestBase CurrentRequest;

    private System.Collections.IEnumerator _Current;

    /// <summary>
    /// Standard IEnumerator.Current accessor.
    /// </summary>
    public override object Current => _Current;

    // Parameters passed to the underlying WwwRequest, encapsulated to create new WwwRequests each
    // time MoveNext() is called.
    private readonly string Url;
    private readonly MethodType Method;
    private readonly byte[] PostData;
    private readonly Dictionary<string, string> Headers;

    private RetryingRequest(
      string url,
      MethodType method,
      Dictionary<string, string> headers = null,
      float initialRetryIntervalSeconds = DefaultInitialRetryIntervalSeconds,
      float maxRetryIntervalSeconds = DefaultMaxRetryIntervalSeconds,
      int maxAttempts = DefaultMaxAttempts,
      int timeoutSeconds = DefaultTimeoutSeconds,
      float delayJitterSeconds = DefaultDelayJitterSeconds,
      byte[] postData = null)
    {
      Url = url;
      Method = method;
      Headers = headers;

      // Set default header if user supplies none.
      if (method == MethodType.Post && headers == null)
      {
        // A POST with no headers supplied is sent with the protobuf Content-Type.
        Headers = DefaultPostHeaders;
      }

      RetryIntervalSeconds = initialRetryIntervalSeconds;
      MaxRetryIntervalSeconds = maxRetryIntervalSeconds;
      TimeoutSeconds = timeoutSeconds;
      MaxAttempts = maxAttempts;
      DelayJitterSeconds = delayJitterSeconds;

      if (method == MethodType.Post && postData == null)
      {
        // This check runs after the fields are set, so a POST without a body still fails at
        // construction.
        throw new ArgumentOutOfRangeException("postData", null, "Post request cannot be empty");
      }
      PostData = postData;
    }

    public static RetryingRequest CreatePostRequest(
      string url,
      byte[] postData,
      Dictionary<string, string> headers = null,
      float initialRetryIntervalSeconds = DefaultInitialRetryIntervalSeconds,
      float maxRetryIntervalSeconds = DefaultMaxRetryIntervalSeconds,
      int maxAttempts = DefaultMaxAttempts,
      int timeoutSeconds = DefaultTimeoutSeconds,
      float delayJitterSeconds = DefaultDelayJitterSeconds)
    {
      return new RetryingRequest(
          url,
          MethodType.Post,
          headers,
          initialRetryIntervalSeconds,
          maxRetryIntervalSeconds,
          maxAttempts,
          timeoutSeconds,
          delayJitterSeconds,
          postData);
    }

    public static RetryingRequest CreateGetRequest(
      string url,
      Dictionary<string, string> headers,
      float initialRetryIntervalSeconds = DefaultInitialRetryIntervalSeconds,
      float maxRetryIntervalSeconds = DefaultMaxRetryIntervalSeconds,
      int maxAttempts = DefaultMaxAttempts,
      int timeoutSeconds = DefaultTimeoutSeconds,
      float delayJitterSeconds = DefaultDelayJitterSeconds)
    {
      return new RetryingRequest(
          url,
          MethodType.Get,
          headers,
          initialRetryIntervalSeconds,
          maxRetryIntervalSeconds,
          maxAttempts,
          timeoutSeconds,
          delayJitterSeconds);
    }

    [VisibleForTesting]
    internal void SetRequestFactoryForTesting(IRequestFactory testRequestFactory)
    {
      RequestFactory = testRequestFactory;
    }

    public override bool MoveNext()
    {
      switch (CurrentState)
      {
        case State.NotStarted:
        case State.Waiting:
          // Attempt is counted when each request is created, so after the first send it is 1. It
          // is compared with MaxAttempts once that request completes.
          Attempt++;
          CurrentState = State.SendingRequest;
          if (Method == MethodType.Get)
          {
            // Current is set to the inner request, so the coroutine runner drives that request to
            // completion before calling MoveNext again.
            _Current = CurrentRequest = RequestFactory.createGetRequest(
                Url,
                Headers,
                TimeoutSeconds);
          }
          else
          {
            _Current = CurrentRequest = RequestFactory.createPostRequest(
                Url,
                PostData,
                Headers,
                TimeoutSeconds);
          }
          return true;
        case State.SendingRequest:
          // Success, a 400 (bad request, which a retry would not change), or the last attempt all
          // end the loop. The final request's result is copied out, whether or not it failed.
          if (!CurrentRequest.IsError || CurrentRequest.ResponseCode == 400 || Attempt >= MaxAttempts)
          {
            IsDone = true;
            IsError = CurrentRequest.IsError;
            Error = CurrentRequest.Error;
            Response = CurrentRequest.Response;
            ResponseCode = CurrentRequest.ResponseCode;
            ResponseHeaders = CurrentRequest.ResponseHeaders;

            CurrentState = State.Finished;

            // Finished.
            return false;
          }
          CurrentState = State.Waiting;
          // The wait is the interval stretched by up to DelayJitterSeconds times itself. With 0.5
          // s and jitter 1 it lies between 0.5 and 1 s. Real time is used, so timeScale does not
          // affect it.
          _Current = new WaitForSecondsRealtime(RetryIntervalSeconds * (1.0f + UnityEngine.Random.value * DelayJitterSeconds));

          // Geometric increase, capped at some maximum.
          RetryIntervalSeconds = Math.Min(2.0f * RetryIntervalSeconds, MaxRetryIntervalSeconds);

          return true;

        case State.Finished:
          // Should never hit this state.
          return false;

        default:
          throw new ArgumentOutOfRangeException();
      }
    }
  }
}
