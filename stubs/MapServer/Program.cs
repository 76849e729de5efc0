// Replaces the map servers for local runs: the feature and terrain tile service and the
// diagnostics logging endpoint, on 127.0.0.1. Every answer is computed from the input file and
// the request.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Google.Maps.Proto;
using Google.Maps.Rpc;
using Google.Protobuf;

namespace MapServer
{
    internal static class Program
    {
        private static readonly Regex TilePath = new Regex(@"^/v1/(featuretiles|terraintiles)/@(\d+),(\d+),(\d+)z$");

        /// <summary>
        /// MapServer PORT INPUT.json [API-KEY]: serves until stopped. With an API key given, tile
        /// requests with any other key are refused as a request without a key is.
        /// </summary>
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: MapServer PORT INPUT.json [API-KEY]");
                return 2;
            }
            byte[] json = File.ReadAllBytes(args[1]);
            // The version id changes whenever the input does.
            string versionId = Convert.ToHexString(SHA256.HashData(json), 0, 8).ToLowerInvariant();
            var encoder = new TileEncoder(MapInput.Parse(json), versionId);
            string apiKey = args.Length > 2 ? args[2] : null;

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"Map server on http://127.0.0.1:{args[0]}/ serving {args[1]} (version {versionId})");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context.Request, context.Response, encoder, apiKey);
                }
                catch (Exception e)
                {
                    Console.WriteLine($"  failed: {e.Message}");
                    Reply(context.Response, 500, new Status { Code = 13, Message = e.Message });
                }
                context.Response.Close();
            }
        }

        private static void Answer(HttpListenerRequest request, HttpListenerResponse response, TileEncoder encoder, string apiKey)
        {
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath);
            Console.WriteLine($"{request.HttpMethod} {path}{request.Url.Query}");

            if (request.HttpMethod == "POST" && path == "/log")
            {
                LogRequest log = LogRequest.Parser.ParseFrom(request.InputStream);
                Console.WriteLine($"  log request from {log.LogSourceVal}, {log.LogEvent.Count} event(s):");
                foreach (LogEvent e in log.LogEvent)
                {
                    Console.WriteLine($"  event {e.EventCode} #{e.SequencePosition} at {e.EventTimeMs} ms: "
                        + MuskClearcut.Parser.ParseFrom(e.SourceExtension));
                }
                Reply(response, 200, new LogResponse());
                return;
            }

            Match match = TilePath.Match(path);
            if (request.HttpMethod != "GET" || !match.Success)
            {
                Reply(response, 404, new Status { Code = 5, Message = $"No such resource: {request.HttpMethod} {path}" });
                return;
            }
            string key = request.QueryString["key"];
            // With no API key given at start, any non-empty key passes here, unlike the real
            // service, which checks whether the key is valid.
            if (String.IsNullOrEmpty(key) || (apiKey != null && key != apiKey))
            {
                Reply(response, 403, new Status
                {
                    Code = 7,
                    Message = String.IsNullOrEmpty(key)
                        ? "The request is missing a valid API key."
                        : "API key not valid. Please pass a valid API key."
                });
                return;
            }
            int x = int.Parse(match.Groups[2].Value), y = int.Parse(match.Groups[3].Value), zoom = int.Parse(match.Groups[4].Value);
            if (zoom > 18 || x >= 1 << zoom || y >= 1 << zoom)
            {
                Reply(response, 400, new Status { Code = 3, Message = $"No tile @{x},{y},{zoom}z" });
                return;
            }

            var tile = new TileGeometry(x, y, zoom);
            if (match.Groups[1].Value == "featuretiles")
            {
                var featureTile = encoder.FeatureTile(tile, request.QueryString);
                Console.WriteLine($"  {featureTile.Features.Count} feature(s), {featureTile.Status}");
                Reply(response, 200, featureTile);
            }
            else
            {
                Reply(response, 200, encoder.TerrainTile(tile, request.QueryString));
            }
        }

        private static void Reply(HttpListenerResponse response, int code, IMessage message)
        {
            byte[] body = message.ToByteArray();
            response.StatusCode = code;
            response.ContentType = "application/x-protobuf";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
