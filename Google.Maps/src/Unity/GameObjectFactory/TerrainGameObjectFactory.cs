using Google.Maps.Coord;
using Google.Maps.Event;
using Google.Maps.Terrain;
using Google.Maps.Util;
using UnityEngine;
using Math = System.Math;

namespace Google.Maps.Unity.GameObjectFactory
{
  /// <summary>
  ///   Class for creating the Terrain <see cref="GameObject" />
  /// </summary>
  internal sealed class TerrainGameObjectFactory : IGameObjectFactory
  {
    private readonly GameObjectStyleApplicator GameObjectStyleApplicator
        = new GameObjectStyleApplicator();
    private readonly TerrainEvents Events;

    /// <summary>
    /// Altitude bounds are snapped to multiples of this many metres, so neighbouring tiles usually
    /// share a height scale.
    /// </summary>
    private const int AltitudeSeparation = 1000;

    private readonly GameObjectManager GameObjectManager;


    public TerrainGameObjectFactory(TerrainEvents events, GameObjectManager gameObjectManager) {
      Events = events;
      GameObjectManager = gameObjectManager;

    }

    /// <summary>
    ///   Creates a GameObject for the given <see cref="TerrainTile" />.
    /// </summary>
    /// <returns>The <see cref="GameObject" />.</returns>
    public GameObject CreateGameObject(
        TerrainTile terrainTile, TileCoord tileCoord,
        ref TerrainStyle terrainStyle, GameObject parent) {

      WillCreateTerrainArgs willCreateArgs
          = new WillCreateTerrainArgs(terrainStyle);
      Events.WillCreate.Invoke(willCreateArgs);

      terrainStyle = willCreateArgs.Style;

      // Reads the smallest and largest elevation in the grid to set the height range of the
      // terrain.
      Arrays.Extents<float>(terrainTile.ElevationGrid, out float minAltitude, out float maxAltitude,
                            null);

      // Round the min and max altitudes to the nearest AltitudeSeparation
      minAltitude = (float)Math.Floor(minAltitude / AltitudeSeparation)
          * AltitudeSeparation;
      // Adding one step keeps the range non-zero even on flat tiles: max 1500 gives 2000, and a
      // flat 1000 gives 1000 to 2000.
      maxAltitude = (float)(Math.Floor(maxAltitude / AltitudeSeparation) + 1)
          * AltitudeSeparation;

      TerrainData terrainData = GenerateTerrainData(
        terrainTile, minAltitude, maxAltitude, terrainStyle, tileCoord);

      GameObject go = PreviewUtils.CreatePreviewableTerrainGameObject(terrainData);
      go.name = $"Terrain: {tileCoord.X}-{tileCoord.Y}-{tileCoord.Zoom}";
      GameObjectStyleApplicator.SetLayer(go, terrainStyle);

      UnityEngine.Terrain goTerrain = go.GetComponent<UnityEngine.Terrain>();
      // The neighbour connection settings only link terrains that share a groupingID, so using the
      // zoom keeps different zoom levels apart.
      goTerrain.drawInstanced = true;
      goTerrain.basemapDistance = terrainStyle.BaseMapDistance;
      goTerrain.allowAutoConnect = true;
      goTerrain.groupingID = tileCoord.Zoom;

      // Height 0 of the heightmap stands for minAltitude, so the terrain is lifted by that amount.
      go.transform.localPosition = new Vector3(terrainTile.GlobalLocation.x, minAltitude,
                                               terrainTile.GlobalLocation.y);

      if (parent != null) {
        go.transform.SetParent(parent.transform, false);
      }

      // Register the Terrain.
      GameObjectManager.RecordNewTerrain(tileCoord, goTerrain, terrainTile.ElevationGrid);

      // Flush terrain data and unify terrains so that terrain height queries are accurate.
      UnityEngine.Terrain.SetConnectivityDirty();
      // Without flushing and marking connectivity dirty, height queries made straight after
      // creation could miss the new data.
      goTerrain.Flush();

      DidCreateTerrainArgs didCreateArgs = new DidCreateTerrainArgs(goTerrain);
      Events.DidCreate.Invoke(didCreateArgs);

      return go;
    }

    /// <summary>
    ///   Generates the <see cref="TerrainData"/> for the given tile.
    /// </summary>
    /// <param name="terrainTile">The terrain tile for which data should be generated.
    /// </param>
    /// <param name="altitudeLowerBound">The lower bound for the altitude.</param>
    /// <param name="altitudeUpperBound">The upper bound for the altitude.</param>
    /// <param name="terrainStyle">The terrain style.</param>
    /// <param name="tileCoord">The coordinates of the tile.</param>
    /// <returns>The <see cref="TerrainData" />.</returns>
    private TerrainData GenerateTerrainData(
        TerrainTile terrainTile, float altitudeLowerBound, float altitudeUpperBound,
        TerrainStyle terrainStyle, TileCoord tileCoord) {

      // Ensure that altitude values sampled from a neighboring terrain tile match
      // those in the given tile data.
      GameObjectManager.AlignAltitudesWithNeighboringTerrain(tileCoord, terrainTile.ElevationGrid);

      var terrainData = new TerrainData();

      // Only the first dimension is read, so the grid is assumed to be square; Unity will also
      // adjust resolutions it does not accept.
      int terrainResolution = terrainTile.ElevationGrid.GetLength(0);
      terrainData.heightmapResolution = terrainResolution;
      // The vertical size equals the altitude range, so a normalised height h becomes lower + h *
      // range metres above the terrain's own position.
      terrainData.size = new Vector3(terrainTile.TerrainTileSize,
                                     altitudeUpperBound - altitudeLowerBound,
                                     terrainTile.TerrainTileSize);

      terrainData.baseMapResolution = TerrainUtils.MetersPerPixelToBaseMapResolution(
          terrainStyle.BaseMapResolutionMetersPerPixel, tileCoord.Zoom);
      terrainData.alphamapResolution = TerrainUtils.MetersPerPixelToAlphaMapResolution(
          terrainStyle.AlphaMapResolutionMetersPerPixel, tileCoord.Zoom);

      terrainData.SetHeights(0, 0,
                             NormalizeAltitudes(terrainTile.ElevationGrid, altitudeLowerBound,
                                                altitudeUpperBound));

      terrainData.terrainLayers = terrainStyle.TerrainLayers;

      return terrainData;
    }

    /// <summary>
    ///   Normalizes the given altitudes to [0, 1], by normalizing with respect to the given
    ///   bounds.
    /// </summary>
    /// <remarks>
    ///   Note that Terrain height samples are normalized: to retrieve these height
    ///   samples in meters, a 0 - 1 height sample value needs to be converted from
    ///   normalized to meters. The inverse is also true: when the Terrain is
    ///   created, the Terrain heightmap is defined with respect to normalized
    ///   height samples.
    /// </remarks>
    /// <param name="altitudes">The altitudes.</param>
    /// <param name="lowerNormalizationBound">
    ///   The lower bound for the altitudes.
    /// </param>
    /// <param name="upperNormalizationBound">
    ///   The upper bound for the altitudes.
    /// </param>
    /// <returns>The normalized altitudes.</returns>
    private float[,] NormalizeAltitudes(
      float[,] altitudes, float lowerNormalizationBound, float upperNormalizationBound) {

      int altitudesX = altitudes.GetLength(0);
      int altitudesZ = altitudes.GetLength(1);

      var normalizedAltitudes = new float[altitudesX, altitudesZ];

      for(int x = 0; x < altitudesX; x++) {
        for(int z = 0; z < altitudesZ; z++) {
          // InverseLerp clamps, so altitudes outside the bounds become 0 or 1. With bounds 1000
          // and 2000, 1500 becomes 0.5.
          normalizedAltitudes[x, z] = Mathf.InverseLerp(lowerNormalizationBound,
                                                        upperNormalizationBound,
                                                        altitudes[x, z]);
        }
      }

      return normalizedAltitudes;
    }
  }
}
