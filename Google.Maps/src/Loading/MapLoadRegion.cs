using System;
using System.Collections.Generic;
using System.Linq;
using Google.Maps.Coord;
using Google.Maps.Feature.Style.Attachment;
using Google.Maps.Logging;
using Google.Maps.TileLoading;
using Google.Maps.TileLoading.MixedZoom;
using UnityEngine;
using CallType = Google.Maps.Proto.FeatureUsage.Types.LoadRegionCall.Types.CallType;

namespace Google.Maps.Loading {
/// <summary>
/// A region of the map made of circles and viewports on the ground plane. Loading it hands the
/// tiles that meet it to the tile loader: all at one zoom level, or with mixed zoom, at the
/// foreground zoom near the loading point and one level coarser for every falloff distance beyond
/// the foreground distance.
/// </summary>
public sealed class MapLoadRegion {
  private readonly Projection Projection;
  private readonly ITileLoader TileLoader;
  private readonly StyleAttachment StyleAttachment;

  // Each part of the region tells whether it meets the given world-space tile bounds.
  private readonly List<Func<Bounds, bool>> Parts = new List<Func<Bounds, bool>>();

  private Vector3 LoadingPoint;

  /// <summary>
  /// The style attachment, if not null, updates the options of every load.
  /// </summary>
  internal MapLoadRegion(Projection projection, ITileLoader tileLoader, StyleAttachment styleAttachment) {
    Projection = projection;
    TileLoader = tileLoader;
    StyleAttachment = styleAttachment;
  }

  /// <summary>
  /// Adds the circle of the given radius around the given point to the region.
  /// </summary>
  public MapLoadRegion AddCircle(Vector3 center, float radius) {
    Parts.Add(bounds => Distance(center, bounds) <= radius);
    return this;
  }

  /// <summary>
  /// Adds the ground seen by the camera, up to the given distance or its far clip plane, to the
  /// region, as the rectangle around the camera and the corners of that far plane.
  /// </summary>
  public MapLoadRegion AddViewport(Camera camera, float maxDistance) {
    float distance = Math.Min(maxDistance, camera.farClipPlane);
    var points = new List<Vector3> { camera.transform.position };
    for (int i = 0; i < 4; i++) {
      points.Add(camera.ViewportToWorldPoint(new Vector3(i % 2, i / 2, distance)));
    }
    float minX = points.Min(p => p.x), maxX = points.Max(p => p.x);
    float minZ = points.Min(p => p.z), maxZ = points.Max(p => p.z);
    Parts.Add(bounds => bounds.min.x <= maxX && bounds.max.x >= minX
        && bounds.min.z <= maxZ && bounds.max.z >= minZ);
    return this;
  }

  /// <summary>
  /// Sets the point around which mixed zoom loads fine tiles.
  /// </summary>
  public MapLoadRegion SetLoadingPoint(Vector3 point) {
    LoadingPoint = point;
    return this;
  }

  /// <summary>
  /// Loads the tiles of the given zoom level that meet the region, with the tiles that their
  /// terrain depends on.
  /// </summary>
  public void LoadWithZoom(GameObjectOptions options, int zoom) {
    PrepareLoad(options);
    TileLoader.LoadTiles(CollectTiles(bounds => zoom), options, true);
  }

  /// <summary>
  /// Loads the mixed zoom tiles of the region. Their terrain does not wait for neighbours, since
  /// the covering tiles are activated every frame (<see cref="ActivateTileCovering"/>).
  /// </summary>
  internal void Load(GameObjectOptions options, MixedZoomOptions mixedZoomOptions) {
    LogsService.GetInstance().LogMixedZoomInformation(mixedZoomOptions.ForegroundZoom,
        mixedZoomOptions.ForegroundDistance, mixedZoomOptions.FalloffDistance);
    PrepareLoad(options);
    TileLoader.LoadTiles(IdealTiles(mixedZoomOptions), options, false);
  }

  /// <summary>
  /// Activates the best loaded tiles to show for the mixed zoom tiles of the region, and
  /// deactivates the other loaded tiles.
  /// </summary>
  internal void ActivateTileCovering(MixedZoomOptions mixedZoomOptions) {
    var quadTree = new QuadTree();
    foreach (TileCoord coord in IdealTiles(mixedZoomOptions)) {
      quadTree.AddIdeal(coord);
    }
    foreach (TileCoord coord in TileLoader.GetLoadedAndPartiallyLoadedTiles()) {
      quadTree.AddLoaded(coord);
    }
    TileLoader.ActivateTileCovering(quadTree.GetRenderSet());
  }

  private void PrepareLoad(GameObjectOptions options) {
    LogsService.GetInstance().LogLoadRegionCall(CallType.Load);
    LogsService.GetInstance().LogLoadCall();
    if (StyleAttachment != null) {
      StyleAttachment.UpdateGameObjectOptions(options);
    }
  }

  private List<TileCoord> IdealTiles(MixedZoomOptions options) {
    return CollectTiles(bounds => {
      float beyond = Distance(LoadingPoint, bounds) - options.ForegroundDistance;
      return beyond <= 0
          ? options.ForegroundZoom
          : options.ForegroundZoom - (int)Math.Ceiling(beyond / options.FalloffDistance);
    });
  }

  /// <summary>
  /// Returns the tiles that meet the region, found by splitting the world tile until each tile
  /// reaches the zoom level that the given function asks for its bounds.
  /// </summary>
  private List<TileCoord> CollectTiles(Func<Bounds, int> zoomFor) {
    var tiles = new List<TileCoord>();
    CollectTiles(new TileCoord(0, 0, 0, sanitized: true), zoomFor, tiles);
    return tiles;
  }

  private void CollectTiles(TileCoord coord, Func<Bounds, int> zoomFor, List<TileCoord> tiles) {
    Bounds bounds = CoordsUtil.FromTileCoordToBounds(
        coord, coord.Zoom, Projection.MercatorScale, Projection.FloatingOrigin);
    if (!Parts.Any(meets => meets(bounds))) {
      return;
    }
    if (coord.Zoom >= zoomFor(bounds)) {
      tiles.Add(coord);
      return;
    }
    for (int i = 0; i < 4; i++) {
      var child = new TileCoord(2 * coord.X + i % 2, 2 * coord.Y + i / 2, coord.Zoom + 1, sanitized: true);
      CollectTiles(child, zoomFor, tiles);
    }
  }

  /// <summary>
  /// The distance on the ground plane from the point to the nearest point of the bounds.
  /// </summary>
  private static float Distance(Vector3 point, Bounds bounds) {
    float dx = Math.Max(0, Math.Max(bounds.min.x - point.x, point.x - bounds.max.x));
    float dz = Math.Max(0, Math.Max(bounds.min.z - point.z, point.z - bounds.max.z));
    return (float)Math.Sqrt(dx * dx + dz * dz);
  }
}
}
