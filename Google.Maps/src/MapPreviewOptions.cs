using Google.Maps.Coord;
using UnityEngine;

namespace Google.Maps {
  /// <summary>
  /// Settings for the map preview that <see cref="MapsService"/> shows outside play mode.
  /// </summary>
  [System.Serializable]
  public class MapPreviewOptions {
    /// <summary>
    /// Whether a preview of the map is loaded outside play mode.
    /// </summary>
    [Tooltip("Whether a preview of the map is loaded outside play mode.")]
    public bool Enable;

    /// <summary>
    /// The centre of the previewed area; it becomes the floating origin of the preview.
    /// </summary>
    [Tooltip("The centre of the previewed area.")]
    public LatLng Location = new LatLng(47.0, 8.0);

    /// <summary>
    /// The radius, in metres, of the previewed area.
    /// </summary>
    [Tooltip("The radius, in metres, of the previewed area.")]
    public float Radius = 500;
  }
}
