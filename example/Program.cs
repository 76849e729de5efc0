// The Unity host's part, and no more: makes a camera and a MapsService, loads the area around a
// lat/lng, runs frames through the engine stand-in (StandInHost) until the map has loaded, and
// prints what the SDK made. With --inspector, draws the MapsService inspector through the editor
// stand-in and prints the fields it drew.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Google.Maps;
using Google.Maps.Coord;
using Google.Maps.Unity;
using Google.Maps.Unity.Attribution;
using Google.Maps.Unity.Intersections;
using UnityEditor;
using UnityEngine;

namespace Example
{
    internal static class Program
    {
        private const float LoadRadius = 200f;

        /// <summary>
        /// Ends the process as the player does when it quits, whatever threads are still running
        /// (the disk cache's work queue has one that never ends).
        /// </summary>
        private static void Main(string[] args)
        {
            Environment.Exit(Run(args));
        }

        private static int Run(string[] args)
        {
            if (args.Length == 2 && args[0] == "--inspector")
            {
                return DrawInspector(args[1]);
            }
            if (args.Length != 8)
            {
                Console.Error.WriteLine(
                    "usage: Example API-KEY ZOOM LAT LNG FROM-LAT FROM-LNG TO-LAT TO-LNG\n" +
                    "       Example --inspector API-KEY");
                return 2;
            }
            double[] numbers = args.Skip(2).Select(a => double.Parse(a, CultureInfo.InvariantCulture)).ToArray();

            new GameObject("Main Camera").AddComponent<Camera>();
            MapsService mapsService = MakeMapsService(args[0]);
            mapsService.ZoomLevel = int.Parse(args[1]);
            mapsService.EnableRoadLattice = true;
            mapsService.gameObject.SetActive(true);

            bool loaded = false;
            mapsService.Events.MapEvents.Loaded.AddListener(e => loaded = true);
            mapsService.Events.MapEvents.LoadError.AddListener(
                e => Console.WriteLine($"load error {e.HttpResponseCode}: {e.Message}"));
            mapsService.InitFloatingOrigin(new LatLng(numbers[0], numbers[1]));
            mapsService.MakeMapLoadRegion()
                .AddCircle(Vector3.zero, LoadRadius)
                .LoadWithZoom(new GameObjectOptions(), mapsService.ZoomLevel);
            if (!StandInHost.RunUntil(() => loaded, 60000))
            {
                Console.WriteLine("The map did not load.");
                return 1;
            }

            foreach (Transform child in mapsService.transform)
            {
                GameObject go = child.gameObject;
                var feature = go.GetComponent<MapFeatureComponent>();
                int vertices = go.GetComponentsInChildren<MeshFilter>(true)
                    .Sum(f => f.sharedMesh == null ? 0 : f.sharedMesh.vertexCount);
                Console.WriteLine($"{go.name}: {(feature == null ? "-" : feature.GetMapFeature().GetType().Name)}, " +
                    $"{vertices} vertices, at {go.transform.position}");
            }
            Console.WriteLine($"Attribution: {Attributions.All.Text}");

            Projection projection = mapsService.Projection;
            try
            {
                RoadLatticeNode from = mapsService.RoadLattice.SnapToNode(
                    projection.FromLatLngToVector3(new LatLng(numbers[2], numbers[3])));
                RoadLatticeNode to = mapsService.RoadLattice.SnapToNode(
                    projection.FromLatLngToVector3(new LatLng(numbers[4], numbers[5])));
                var path = RoadLattice.FindPath(from, to, 1000);
                Console.WriteLine("Path: " + string.Join(" -> ", path.Select(
                    node => projection.FromVector3ToLatLng(new Vector3(node.Location.x, 0, node.Location.y)))));
            }
            catch (Exception e) when (e is RoadLattice.NoPathException || e is RoadLattice.NoNodesFoundException)
            {
                Console.WriteLine($"No path: {e.GetType().Name}");
            }
            // Quits as the player does: OnDisable and OnDestroy for every object.
            StandInHost.Reset();
            return 0;
        }

        /// <summary>
        /// A MapsService on an inactive GameObject, so that its fields can be set before it
        /// starts, as the inspector sets them in a scene.
        /// </summary>
        private static MapsService MakeMapsService(string apiKey)
        {
            var go = new GameObject("Maps Service");
            go.SetActive(false);
            MapsService mapsService = go.AddComponent<MapsService>();
            mapsService.ApiKey = apiKey;
            return mapsService;
        }

        private static int DrawInspector(string apiKey)
        {
            MapsService mapsService = MakeMapsService(apiKey);
            // The editor classes are found in the loaded assemblies, as the editor finds them.
            Assembly.Load("Google.Maps.Editor");
            Editor.CreateEditor(mapsService).OnInspectorGUI();
            foreach (DrawnControl control in DrawnControls.All.Where(c => c.Kind != "Rect"))
            {
                Console.WriteLine(control);
            }
            return 0;
        }
    }
}
