using System;
using System.Collections.Generic;
using System.Linq;
using Google.Maps.Coord;
using Google.Maps.Event;
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using Google.Maps.TileLoading;
using Google.Maps.Unity;
using Google.Maps.Unity.Metadata;
using Google.Maps.Util;
using Google.Maps.VectorTile.V1;
using Google.Protobuf;
using UnityEngine;
using Xunit;
using TerrainTile = Google.Maps.Terrain.TerrainTile;
using Vt = Google.Maps.VectorTile.V1;

namespace Google.Maps.Tests {
  /// <summary>
  /// GameObject creation from a decoded feature tile, through GameObjectLoader as MapsService
  /// joins it.
  /// </summary>
  [Collection("StandInHost")]
  public sealed class GameObjectTests : IDisposable {
    private sealed class Root : MonoBehaviour {}

    private static readonly TileCoord Coord = new TileCoord(1 << 16, 1 << 16, 17);

    private readonly Events Events = new Events();
    private readonly MetadataOptions MetadataOptions = new MetadataOptions();
    private readonly GameObject RootObject = new GameObject("Root");
    private readonly Root RootBehaviour;
    private readonly FinalizerRegister<GameObject> Finalizers = new FinalizerRegister<GameObject>();
    private readonly GameObjectManager Manager;
    private readonly GameObjectLoader Loader = new GameObjectLoader();
    private readonly Projection Projection = new Projection(17);

    public GameObjectTests() {
      RootBehaviour = RootObject.AddComponent<Root>();
      Manager = new GameObjectManager(Finalizers);
      Projection.InitFloatingOrigin(new LatLng(0, 0));
    }

    public void Dispose() {
      StandInHost.Reset();
    }

    [Fact]
    public void CreatesOneGameObjectPerFeatureWithEvents() {
      var raised = new List<string>();
      Events.ExtrudedStructureEvents.WillCreate.AddListener(e => raised.Add("will building"));
      Events.ExtrudedStructureEvents.DidCreate.AddListener(e => raised.Add("did building"));
      Events.ModeledStructureEvents.WillCreate.AddListener(e => raised.Add("will model"));
      Events.ModeledStructureEvents.DidCreate.AddListener(e => raised.Add("did model"));
      Events.RegionEvents.WillCreate.AddListener(e => raised.Add("will region"));
      Events.RegionEvents.DidCreate.AddListener(e => raised.Add("did region"));
      Events.AreaWaterEvents.WillCreate.AddListener(e => raised.Add("will lake"));
      Events.AreaWaterEvents.DidCreate.AddListener(e => raised.Add("did lake"));
      Events.LineWaterEvents.WillCreate.AddListener(e => raised.Add("will river"));
      Events.LineWaterEvents.DidCreate.AddListener(e => raised.Add("did river"));
      Events.SegmentEvents.WillCreate.AddListener(e => raised.Add("will road"));
      Events.SegmentEvents.DidCreate.AddListener(e => raised.Add("did road"));
      Events.IntersectionEvents.WillCreate.AddListener(e => raised.Add("will crossing"));
      Events.IntersectionEvents.DidCreate.AddListener(e => raised.Add("did crossing"));

      Load();

      // Eight features, and one intersection where the three roads meet.
      List<GameObject> created = Manager.GameObjectsForTile(Coord).Select(kv => kv.Value).ToList();
      Assert.Equal(9, created.Count);
      foreach (GameObject go in created) {
        Assert.Same(RootObject.transform, go.transform.parent);
        Assert.NotNull(go.GetComponent<MeshFilter>().sharedMesh);
        Assert.NotNull(go.GetComponent<MeshRenderer>());
      }
      Assert.Equal(new[] { "building", "crossing", "lake", "model", "region", "river", "road" },
                   raised.Select(name => name.Split(' ')[1]).Distinct().OrderBy(name => name));
      Assert.Equal(3, raised.Count(name => name == "did road"));
      Assert.Equal(raised.Count(name => name.StartsWith("will")),
                   raised.Count(name => name.StartsWith("did")));
    }

    [Fact]
    public void CancelledFeatureMakesNoObject() {
      int didCreate = 0;
      Events.ModeledStructureEvents.WillCreate.AddListener(e => e.Cancel = true);
      Events.ModeledStructureEvents.DidCreate.AddListener(e => didCreate++);

      Load();

      Assert.False(Manager.IsFeatureLoadedFromTile("model", Coord));
      Assert.Equal(0, didCreate);
      Assert.Equal(8, Manager.GetGameObjectCount());
    }

    [Fact]
    public void RestyledFeatureUsesNewMaterial() {
      var material = new Material(Shader.Find("Standard"));
      GameObject fromDidCreate = null;
      Events.RegionEvents.WillCreate.AddListener(
          e => e.Style = new RegionStyle.Builder(e.Style) { FillMaterial = material }.Build());
      Events.RegionEvents.DidCreate.AddListener(e => fromDidCreate = e.GameObject);

      Load();

      GameObject region = ObjectOf("region");
      Assert.Same(region, fromDidCreate);
      Assert.Same(material, region.GetComponent<MeshRenderer>().sharedMaterial);
    }

    [Theory]
    [InlineData(MetadataOptions.MethodType.UNITY_COMPONENTS)]
    [InlineData(MetadataOptions.MethodType.METADATA_REGISTER)]
    public void FeatureComesBackFromComponentOrRegister(MetadataOptions.MethodType method) {
      var register = new GameObject("Register").AddComponent<MetadataRegister>();
      MetadataOptions.Method = method;
      MetadataOptions.MetadataRegister = register;

      Load();

      GameObject building = ObjectOf("building");
      var component = building.GetComponent<ExtrudedStructureComponent>();
      MapFeature feature = method == MetadataOptions.MethodType.UNITY_COMPONENTS
          ? component.MapFeature
          : register.GetMetadata<IGameObjectMetadata>(building).Single().AbstractMapFeature;
      Assert.Equal("building", feature.MapFeatureMetadata.PlaceId);
      Assert.Equal(method == MetadataOptions.MethodType.UNITY_COMPONENTS, component != null);
    }

    [Fact]
    public void IntersectionWhereThreeRoadsMeet() {
      Load();

      IntersectionComponent crossing = Manager.GameObjectsForTile(Coord)
          .Select(kv => kv.Value.GetComponent<IntersectionComponent>())
          .Single(component => component != null);
      Assert.Equal(3, crossing.MapFeature.Shape.Arms.Count);
      Vector2 meeting = crossing.MapFeature.Shape.Root.Location;
      Assert.Equal(new Vector3(meeting.x, 0, meeting.y), crossing.transform.position);
      // The roads end at ordinary nodes, which get no intersection.
      Assert.All(crossing.MapFeature.Shape.Arms, arm => Assert.False(arm.PolylineJoinsIntersections));
    }

    [Fact]
    public void BuildingStandsOnTerrain() {
      var heights = new float[33, 33];
      for (int y = 0; y < 33; y++) {
        for (int x = 0; x < 33; x++) {
          heights[y, x] = 50;
        }
      }

      Load(new TerrainTile(Coord, 1000, heights, Projection.FloatingOrigin));

      GameObject building = ObjectOf("building");
      Assert.True(building.activeSelf);
      Assert.Equal(50, building.transform.position.y, 2);
      Assert.NotNull(ObjectOf("TERRAIN_" + Coord).GetComponent<UnityEngine.Terrain>());
    }

    [Fact]
    public void DestroyingTileRemovesItsObjects() {
      var register = new GameObject("Register").AddComponent<MetadataRegister>();
      MetadataOptions.Method = MetadataOptions.MethodType.METADATA_REGISTER;
      MetadataOptions.MetadataRegister = register;
      Load();
      List<GameObject> created = Manager.GameObjectsForTile(Coord).Select(kv => kv.Value).ToList();

      var result = new CoroutineResult<bool>();
      RootBehaviour.StartCoroutine(Loader.SpreadDestroyGameObjectsForTile(Coord, result));
      Assert.True(StandInHost.RunUntil(() => result.Done, 100));
      StandInHost.Step();

      Assert.Null(Manager.GameObjectsForTile(Coord));
      Assert.All(created, go => Assert.True(go == null));
      Assert.Empty(register.GetGameObjectsByMetadataType<IGameObjectMetadata>());
    }

    private void Load(TerrainTile terrainTile = null) {
      var tileManager = new TileManager(null, null, default(TileRequestOptions), null, null, Loader,
                                        Events.MapEvents, null, 1);
      Loader.Initialize(RootBehaviour, false, true, false, terrainTile != null, false, Events,
                        Projection, Manager, null, new RenderOrderManager(Finalizers, 0, 100, 200),
                        Finalizers, MetadataOptions, tileManager);
      var result = new CoroutineResult<System.Exception>();
      RootBehaviour.StartCoroutine(Loader.SpreadCreateGameObjectsForTile(
          DecodeTile(), terrainTile, new GameObjectOptions(), result));
      Assert.True(StandInHost.RunUntil(() => result.Done, 1000));
      Assert.Null(result.Value);
    }

    private GameObject ObjectOf(string placeId) {
      return Manager.GameObjectsForTile(Coord).Single(kv => kv.Key == placeId).Value;
    }

    /// <summary>
    /// A feature tile with one feature of each kind, and three roads meeting at the tile centre,
    /// decoded as the tile cache does.
    /// </summary>
    private MapTile DecodeTile() {
      var tile = new FeatureTile();
      tile.Features.Add(Feature("building", FeatureType.Structure, geometry => geometry.ExtrudedAreas.Add(
          new Vt.ExtrudedArea { Area = Square(512, 512), MinZ = 0, MaxZ = 160 })));
      var volume = new Vt.ModeledVolume { VertexOffsets = new Vertex3DList {
          XOffsets = { 1536, 256, -256, 256 }, YOffsets = { 512, 0, 256, 0 }, ZOffsets = { 0, 0, 0, 160 } } };
      volume.Strips.Add(new Vt.ModeledVolume.Types.TriangleStrip { VertexIndices = { 0, 1, 2, 3 } });
      tile.Features.Add(Feature("model", FeatureType.Structure, geometry => geometry.ModeledVolumes.Add(volume)));
      tile.Features.Add(Feature("region", FeatureType.Park, geometry => geometry.Areas.Add(Square(512, 2560))));
      tile.Features.Add(Feature("lake", FeatureType.Water, geometry => geometry.Areas.Add(Square(2560, 2560))));
      tile.Features.Add(Feature("river", FeatureType.Water, geometry => geometry.Lines.Add(Line(3072, 512, 512, 512))));
      tile.Features.Add(Feature("road-n", FeatureType.Road, geometry => geometry.Lines.Add(Line(2048, 2048, 0, -1024))));
      tile.Features.Add(Feature("road-w", FeatureType.Road, geometry => geometry.Lines.Add(Line(2048, 2048, -1024, 0))));
      tile.Features.Add(Feature("road-e", FeatureType.Road, geometry => geometry.Lines.Add(Line(2048, 2048, 1024, 0))));

      var parameters = new TileParameters(Coord, default(TileRequestOptions));
      var transaction = new CacheBlock<MapTile>(new CacheBlockParameters(parameters, 1, 1))
          .NewTransaction(0, 0);
      new FeatureTileDecoder(Projection, true, false)
          .DecodeIntoTransaction(parameters, transaction, tile.ToByteArray());
      return transaction.Content;
    }

    private static Vt.Feature Feature(string placeId, FeatureType type, Action<Geometry> fill) {
      var feature = new Vt.Feature { PlaceId = placeId, Type = type, Geometry = new Geometry() };
      fill(feature.Geometry);
      return feature;
    }

    private static Vt.Area Square(int x, int y) {
      return new Vt.Area {
        Type = Vt.Area.Types.Type.TriangleFan,
        VertexOffsets = new Vertex2DList { XOffsets = { x, 512, 0, -512 }, YOffsets = { y, 0, 512, 0 } },
      };
    }

    private static Vt.Line Line(int x, int y, int dx, int dy) {
      return new Vt.Line { VertexOffsets = new Vertex2DList { XOffsets = { x, dx }, YOffsets = { y, dy } } };
    }
  }
}
