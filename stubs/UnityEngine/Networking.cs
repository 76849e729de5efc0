// Stand-in for the Unity engine API: UnityEngine.Networking (UnityWebRequest, its async operation,
// upload and download handlers). Requests are real HTTP, sent with HttpClient in the background;
// a coroutine yielding the operation resumes once it is done.
//
// Stand-in setting UNITY_STANDIN_HOSTS (environment variable, read at each send):
//   UNITY_STANDIN_HOSTS="vectortile.googleapis.com=127.0.0.1:8123,other.host=127.0.0.1:8124"
// A request for a host named there goes to that address instead, over plain HTTP, with the same path
// and query (the original host is passed on in an X-Forwarded-Host header). Other hosts are asked
// directly. This lets the SDK's own URLs reach a local server without the SDK knowing.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
  public class UploadHandler
  {
    public byte[] data { get; protected set; }
  }

  public sealed class UploadHandlerRaw : UploadHandler
  {
    public UploadHandlerRaw(byte[] data)
    {
      this.data = data;
    }
  }

  public class DownloadHandler
  {
    public byte[] data { get; internal set; }
  }

  public sealed class DownloadHandlerBuffer : DownloadHandler
  {
  }

  /// <summary>Finishes in the background; a coroutine yielding it waits until it is Done.</summary>
  public sealed class UnityWebRequestAsyncOperation
  {
    internal volatile bool Done;
  }

  public class UnityWebRequest
  {
    private static readonly HttpClient Client = new HttpClient(new SocketsHttpHandler
    {
      AutomaticDecompression = DecompressionMethods.All
    }) { Timeout = Timeout.InfiniteTimeSpan };

    private readonly List<KeyValuePair<string, string>> RequestHeaders = new List<KeyValuePair<string, string>>();
    private Dictionary<string, string> ResponseHeaders;

    public UnityWebRequest(string url)
    {
      this.url = url;
    }

    public string url { get; set; }
    public string method { get; set; } = "GET";
    public int timeout { get; set; }
    public UploadHandler uploadHandler { get; set; }
    public DownloadHandler downloadHandler { get; set; }
    public bool isNetworkError { get; private set; }
    public bool isHttpError { get; private set; }
    public long responseCode { get; private set; }
    public string error { get; private set; }

    public void SetRequestHeader(string name, string value) =>
        RequestHeaders.Add(new KeyValuePair<string, string>(name, value));

    /// <summary>Header names in lower case; looked up without regard to case.</summary>
    public Dictionary<string, string> GetResponseHeaders() => ResponseHeaders;

    public UnityWebRequestAsyncOperation SendWebRequest()
    {
      var operation = new UnityWebRequestAsyncOperation();
      Task.Run(() => Send(operation));
      return operation;
    }

    private async Task Send(UnityWebRequestAsyncOperation operation)
    {
      try
      {
        var uri = new Uri(url);
        string forwardedHost = null;
        string local = LocalAddress(uri.Host);
        if (local != null)
        {
          forwardedHost = uri.Host;
          uri = new Uri("http://" + local + uri.PathAndQuery);
        }
        using (var message = new HttpRequestMessage(new HttpMethod(method), uri))
        using (var cancel = timeout > 0
            ? new CancellationTokenSource(TimeSpan.FromSeconds(timeout)) : new CancellationTokenSource())
        {
          if (uploadHandler?.data != null)
          {
            message.Content = new ByteArrayContent(uploadHandler.data);
          }
          if (forwardedHost != null)
          {
            message.Headers.TryAddWithoutValidation("X-Forwarded-Host", forwardedHost);
          }
          foreach (var header in RequestHeaders)
          {
            if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value))
            {
              message.Content?.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
          }
          using (var response = await Client.SendAsync(message, cancel.Token))
          {
            responseCode = (long)response.StatusCode;
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var header in response.Headers)
            {
              headers[header.Key.ToLowerInvariant()] = string.Join(", ", header.Value);
            }
            foreach (var header in response.Content.Headers)
            {
              headers[header.Key.ToLowerInvariant()] = string.Join(", ", header.Value);
            }
            ResponseHeaders = headers;
            byte[] body = await response.Content.ReadAsByteArrayAsync(cancel.Token);
            if (downloadHandler != null)
            {
              downloadHandler.data = body;
            }
            if (responseCode >= 400)
            {
              isHttpError = true;
              error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
            }
          }
        }
      }
      catch (OperationCanceledException)
      {
        isNetworkError = true;
        error = "Request timeout";
      }
      catch (Exception e)
      {
        isNetworkError = true;
        error = "Cannot connect to destination host (" + e.Message + ")";
      }
      finally
      {
        operation.Done = true;
      }
    }

    /// <summary>The local "address:port" that UNITY_STANDIN_HOSTS names for this host, or null.</summary>
    private static string LocalAddress(string host)
    {
      string setting = Environment.GetEnvironmentVariable("UNITY_STANDIN_HOSTS") ?? "";
      foreach (var entry in setting.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
      {
        int equals = entry.IndexOf('=');
        if (equals > 0 && string.Equals(entry.Substring(0, equals).Trim(), host, StringComparison.OrdinalIgnoreCase))
        {
          return entry.Substring(equals + 1).Trim();
        }
      }
      return null;
    }
  }
}
