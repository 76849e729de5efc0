using UnityEngine;

namespace Google.Maps {
  /// <summary>
  /// Settings for the disk cache. See DiskCache for more information.
  /// </summary>
  [System.Serializable]
  public class CacheOptions {
    /// <summary>
    /// The base directory used for storing cache files. If this string value is
    /// empty, then BasePath defaults to UnityEngine.Application.temporaryCachePath.
    /// </summary>
    [Tooltip("The base directory used for storing cache files. " +
        "If this string value is empty, then BasePath defaults to " +
        "UnityEngine.Application.temporaryCachePath.")]
    public string BasePath = string.Empty;

    /// <summary>
    /// The directory under BasePath used for storing cache files. Files in this
    /// directory can be deleted on cache cleanup. Do not put other files in here.
    /// </summary>
    [Tooltip("The directory under BasePath used for storing cache files. " +
        "Files in this directory can be deleted on cache cleanup. " +
        "Do not put other files in here.")]
    public string Directory = "Google.Maps";

    /// <summary>
    /// Maximum time to wait to read from the disk cache. If a read takes longer than
    /// this, the disk cache is disabled.
    /// </summary>
    [Tooltip("Maximum time to wait to read from the disk cache. " +
        "If a read takes longer than  this, the disk cache is disabled.")]
    public int DiskTimeoutSeconds;

    /// <summary>
    /// The maximum total size of cache files, in bytes. The total can exceed this
    /// temporarily in between cache cleanup passes.
    /// </summary>
    [Tooltip("The maximum total size of cache files, in bytes. " +
        "The total can exceed this temporarily in between cache cleanup passes.")]
    public long MaxDiskBytes = 10 * 1024 * 1024;

    /// @cond EXCLUDE_FROM_DOCS
    internal CacheOptions Copy() {
      // MemberwiseClone is a shallow copy, so the copy shares nothing mutable beyond these fields;
      // strings are immutable, so edits to one instance never leak into the other.
      return this.MemberwiseClone() as CacheOptions;
    }
    /// @endcond
  }
}
