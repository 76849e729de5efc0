/*
 * A Unity component on a camera that loads the map around that camera through MapsService. Load
 * builds a region shaped as a circle or as the viewport, then loads it at a single zoom, or at
 * mixed zoom when a MixedZoom component is present. When MixedZoom was present at Start, OnPreCull
 * rebuilds the same region before culling on every render and activates the tiles that cover it.
 * Init must supply GameObjectOptions before Load is called.
 */
using System;
using UnityEngine;

namespace Google.Maps.Loading {
[RequireComponent(typeof(Camera))]
public sealed class MapLoader : MonoBehaviour {
  public enum RegionShapeEnum { Circle, Viewport }

  [Tooltip("The MapsService to be used to load the map.")]
  public MapsService MapsService;

  [Tooltip("Shape of region to load - either Circle (a circular region of the map centered on the " +
           "camera position) or Viewport (the region visible to the camera).")]
  public RegionShapeEnum RegionShape;

  [Tooltip("Zoom level at which to load the map.")]
  public int Zoom = 17;

  [Tooltip("Maximum distance from the camera at which to load the map.")]
  public float Horizon = 10000;

  [Tooltip("Only unload parts of the map that have been inactive for at least this long.")]
  public float UnloadUnusedSeconds = 10.0f;

  private GameObjectOptions GameObjectOptions;
  private Camera Camera;
  private MixedZoom MixedZoom;

  private void Start() {
    Camera = GetComponent<Camera>();
    MixedZoom = GetComponent<MixedZoom>();
  }

  public void Init(GameObjectOptions loadingOptions) {
    GameObjectOptions = loadingOptions;
  }

  public void Load() {
    // Until the projection's floating origin is set, Load does nothing.
    if (!MapsService.Projection.IsFloatingOriginSet) {
      return;
    }

    MapLoadRegion region = MapsService.MakeMapLoadRegion();
    AddLoadRegion(region);

    // Looked up again here rather than taken from the cached field, so a MixedZoom added after
    // Start affects Load but not OnPreCull.
    MixedZoom mixedZoom = GetComponent<MixedZoom>();
    if (mixedZoom == null) {
      region.LoadWithZoom(GameObjectOptions, Zoom);
    } else {
      // MixedZoomOptions clamps Zoom to 0..17, so a Zoom of 20 loads foreground tiles at 17.
      var mixedZoomOptions
          = new MixedZoomOptions(Zoom, mixedZoom.ForegroundDistance, mixedZoom.FalloffDistance);
      region.SetLoadingPoint(Camera.transform.position).Load(GameObjectOptions, mixedZoomOptions);
    }
  }

  public void UnloadUnused() {
    MapsService.UnloadUnused(TimeSpan.FromSeconds(UnloadUnusedSeconds));
  }

  private void OnPreCull() {
    // This field is cached in Start, so without MixedZoom at Start this per-frame step is skipped.
    if (MixedZoom == null) {
      return;
    }

    var mixedZoomOptions
        = new MixedZoomOptions(Zoom, MixedZoom.ForegroundDistance, MixedZoom.FalloffDistance);
    MapLoadRegion region = MapsService.MakeMapLoadRegion();
    AddLoadRegion(region);
    region.SetLoadingPoint(Camera.transform.position).ActivateTileCovering(mixedZoomOptions);
  }

  private void AddLoadRegion(MapLoadRegion region) {
    switch (RegionShape) {
      case RegionShapeEnum.Circle:
        // The radius is capped by the far clip plane: with Horizon 10000 and farClipPlane 1000,
        // the circle has a radius of 1000.
        region.AddCircle(Camera.transform.position, Math.Min(Horizon, Camera.farClipPlane));
        break;
      case RegionShapeEnum.Viewport:
        // Horizon is passed uncapped here, unlike the circle case.
        region.AddViewport(Camera, Horizon);
        break;
    }
  }
}
}
