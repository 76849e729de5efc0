using System;
using UnityEngine;

namespace Google.Maps.Loading {
[RequireComponent(typeof(MapLoader))]
public sealed class MixedZoom : MonoBehaviour {
  public float ForegroundDistance = 600;
  public float FalloffDistance = 300;
}

internal struct MixedZoomOptions {
  // This is the zoom level for the foreground (high fidelity) tiles.
  public readonly int ForegroundZoom;

  // See MixedZoom.ForegroundDistance.
  public readonly float ForegroundDistance;

  // See MixedZoom.FalloffDistance.
  public readonly float FalloffDistance;

  /// <summary>
  /// Zoom is clamped to 0..17, so for example 20 becomes 17 and -2 becomes 0.
  /// </summary>
  public MixedZoomOptions(int foregroundZoom, float foregroundDistance, float falloffDistance) {
    // 17 is the max zoom level. Higher values would result in empty tiles.
    ForegroundZoom = Math.Max(0, Math.Min(17, foregroundZoom));

    ForegroundDistance = foregroundDistance;
    FalloffDistance = falloffDistance;
  }
}
}
