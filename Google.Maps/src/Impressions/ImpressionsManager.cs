using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Google.Maps.PlayableLocations.V3;
using Google.Maps.Util;
using Google.Protobuf;
using UnityEngine;
using NetworkParameters = Google.Maps.TileLoading.NetworkParameters;

namespace Google.Maps.Impressions {
  /// <summary>
  /// Counts presented and interacted places, saves them to disk from a background thread, and sends
  /// them in batches from a coroutine.
  /// </summary>
  sealed class ImpressionsManager : MonoBehaviour {

    private const int SaveImpressionsIntervalMs = 30000;
    private const float RequestSenderWaitSeconds = 1f;
    /// <summary>
    /// The batch cap: at most 50 impressions go in one request, and the rest wait for later ticks.
    /// </summary>
    private const int MaxImpressionsPerBatch = 50;

    // Locations that are waiting to be added to the overall count on the background thread
    private readonly Queue<ImpressionInfo> ServerQueue = new Queue<ImpressionInfo>();

    // Locations that are waiting to be either added to the waiting impressions count or to the server queue, depending
    // on the impression type.
    private readonly Queue<ImpressionInfo> WaitingImpressions = new Queue<ImpressionInfo>();

    // A dictionary containing the headers to provide a server request
    private Dictionary<string, string> RequestHeaders;

    // The thread that the background loop ticks on
    private Thread FileThread;

    // Information on impressions that we have presented/interacted with but haven't yet sent to the server
    private PresentedImpressions PresentedImpressions;

    // API key, needed for impression requests
    private string ApiKey;

    private void Awake() {
      // The shared platform headers are copied, so adding Content-Type here does not change them.
      RequestHeaders = new Dictionary<string, string>(NetworkParameters.PlatformRequestHeaders);
      RequestHeaders["Content-Type"] = "application/x-protobuf";

      PresentedImpressions = new PresentedImpressions(
          Path.Combine(Application.persistentDataPath, "impressions.dat"), 
          new RealtimeClock(false));
      
      // Loading and periodic saving run off the main thread. Reports that arrive before loading
      // finishes are held in WaitingImpressions.
      FileThread = new Thread(RunBackgroundFileThread);
      FileThread.Start();
    }

    // Start the coroutine that will send impressions
    private void OnEnable() {
      // Stopped in OnDisable, so sending pauses while the component is disabled and restarts on
      // enable.
      StartCoroutine(RequestSender());
    }

    private void OnDisable() {
      StopAllCoroutines();
    }

    private void OnDestroy() {
      // Interrupt wakes the sleeping thread so its loop exits. The final save then happens on the
      // main thread.
      FileThread.Interrupt();
      FileThread.Join(MaxImpressionsPerBatch);

      PresentedImpressions.Save();
    }

    public void SetApiKey(string apiKey) {
      ApiKey = apiKey;
    }

    // This runs the background thread on a loop. It will load would have been done on the background thread, and then
    // contain an infinite loop that will save the overall_impressions dict to a file every 30 seconds
    private void RunBackgroundFileThread() {
      PresentedImpressions.Load();

      while (true) {
        try {
          // 30000 ms, so at most one disk write every 30 seconds from this thread.
          Thread.Sleep(SaveImpressionsIntervalMs);
        } catch (ThreadInterruptedException) {
          break; // When this thread is stopped, exit.
        }

        // Only save once per thread, to avoid doing lots of small unnecessary disk writes
        PresentedImpressions.Save();
      }
    }

    /// <summary>
    /// Until loading completes, reports are only queued. Once it is loaded, older reports are
    /// processed before the new one to keep their order.
    /// </summary>
    public void ReportImpression(ImpressionInfo impressionInfo) {
      if (!PresentedImpressions.IsLoaded) {
        WaitingImpressions.Enqueue(impressionInfo);
        return;
      }

      // before processing the impression, make sure we haven't stashed any away, such as as if they were processed
      // before the PresentedImpressions finished loading from the disk
      FlushWaitingImpressions();

      ProcessImpression(impressionInfo);
    }

    private void FlushWaitingImpressions() {
      if (WaitingImpressions.Count == 0) {
        return;
      }

      // The waiting queue is cleared only after all of it has been processed.
      foreach (ImpressionInfo info in WaitingImpressions) {
        ProcessImpression(info);
      }

      WaitingImpressions.Clear();
    }

    /// <summary>
    /// Any type other than Presented or Interacted throws, including types enumerated later.
    /// </summary>
    private void ProcessImpression(ImpressionInfo impressionInfo) {
      switch (impressionInfo.Type) {
        case Impression.Types.ImpressionType.Presented:
          ProcessPresented(impressionInfo);
          break;
        case Impression.Types.ImpressionType.Interacted:
          ProcessInteraction(impressionInfo);
          break;
        default:
          throw new ArgumentException($"Invalid impression type: {impressionInfo.Type}");
      }
    }

    /// <summary>
    /// A place is queued for the server only the first time AddImpression accepts it, so repeat
    /// presentations are not sent.
    /// </summary>
    private void ProcessPresented(ImpressionInfo impressionInfo) {
      // Only mark as presented if it wasn't already, and wasn't interacted with before this
      if (PresentedImpressions.AddImpression(impressionInfo.PlaceInfo)) {
        ServerQueue.Enqueue(impressionInfo);
      }
    }

    /// <summary>
    /// Every interaction is sent. The place is removed from the presented set.
    /// </summary>
    private void ProcessInteraction(ImpressionInfo impressionInfo) {
      ServerQueue.Enqueue(impressionInfo);
      PresentedImpressions.RemoveImpression(impressionInfo.PlaceInfo);
    }

    /// <summary>
    /// Already-prefixed IDs pass through unchanged. For example, an ID containing "+" becomes
    /// "generatedPlayableLocations/" followed by the ID, and any other ID gets the curated prefix.
    /// </summary>
    private string FormatLocationName(string placeId) {
      if (placeId.StartsWith("generatedPlayableLocations/") || placeId.StartsWith("curatedPlayableLocations/")) {
        return placeId;
      }

      // We can't be sure what type of place this is, as we don't have any access to the template ID here, and
      // generated and curated place ID's can be the same length. So instead, check for a very specific character
      // that would appear in generated places, but would never appear in curated.
      return (placeId.Contains("+") ? "generatedPlayableLocations/" : "curatedPlayableLocations/") + placeId;
    }

    /// <summary>
    /// Ticks once per real-time second, independent of timeScale. Nothing is sent until loading
    /// completes.
    /// </summary>
    private IEnumerator RequestSender() {
      while (true) {
        yield return new WaitForSecondsRealtime(RequestSenderWaitSeconds);
        if (!PresentedImpressions.IsLoaded) {
          continue;
        }
        
        FlushWaitingImpressions();

        var impressions = new List<Impression>();
        while (ServerQueue.Count > 0 && impressions.Count < MaxImpressionsPerBatch) {
          ImpressionInfo info = ServerQueue.Dequeue();
          impressions.Add(new Impression() {
            LocationName = FormatLocationName(info.PlaceInfo.PlaceId),
            ImpressionType = info.Type,
            GameObjectType = info.PlaceInfo.GameObjectType
          });
        }

        // An empty tick sends no request.
        if (impressions.Count == 0) {
          continue;
        }

        var impressionsRequest = new LogImpressionsRequest();
        impressionsRequest.Impressions.Add(impressions);
        // Each batch gets a fresh request ID.
        impressionsRequest.RequestId = Guid.NewGuid().ToString();
        impressionsRequest.ClientInfo = ClientInfoUtils.GetSharedClientInfo();
        
        string url = new UrlBuilder("https", "playablelocations.googleapis.com", "/v3:logImpressions")
            .AddQueryParameter("key", ApiKey)
            .Build();
        
        // The next batch waits until this request has finished.
        yield return RetryingRequest.CreatePostRequest(url, impressionsRequest.ToByteArray(),
            RequestHeaders);
      }
    }
  }
}
