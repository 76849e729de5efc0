/*
 * Builds, once and lazily, the HTTP headers that identify the running app on Android and iOS. The
 * first read of PlatformRequestHeaders calls Init, which records the platform, computes the
 * signing certificate's SHA-1 fingerprint on Android, and then fills the dictionary through
 * InitRequestHeaders. Any other platform, or one that can't be read, gets an empty dictionary, and
 * headers whose value is null or empty are left out.
 */
using Google.Maps.Util.Debugging;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace Google.Maps.TileLoading {
  /// <summary>
  /// Common network security parameter logic for Mobile systems.
  /// </summary>
  /// <remarks>
  /// Contains logic for setting up desired HTTP header values.
  /// </remarks>
  internal static class NetworkParameters {
    /// <summary>
    /// Null until the first read of PlatformRequestHeaders; after that, the same dictionary is
    /// returned to every caller.
    /// </summary>
    private static Dictionary<string, string> _PlatformRequestHeaders;
    private static string _AndroidCertificateFingerprint;
    /// <summary>
    /// Null when Application.platform can't be queried, in which case no headers are added.
    /// </summary>
    private static RuntimePlatform? _Platform;

    /// <summary>
    /// Gets the platform specific HTTP header key-value pairs.
    /// </summary>
    public static Dictionary<string, string> PlatformRequestHeaders {
      get {
        // Init runs only while the dictionary is still null, so later reads reuse the first
        // result.
        if (_PlatformRequestHeaders == null) {
          Init();
        }
        return _PlatformRequestHeaders;
      }
    }

    private static void Init() {
      try {
        _Platform = Application.platform;
      } catch (System.MissingMethodException) {
        // Fallback for using UnityWebRequest in Unity 5.2.
        _Platform = null;
      }
      // The fingerprint is read only on Android; elsewhere the field stays null and
      // InitRequestHeaders never reads it.
      if (_Platform == RuntimePlatform.Android) {
        _AndroidCertificateFingerprint = GetAndroidCertificateFingerprint();
      }
      // The dictionary must exist before InitRequestHeaders, which writes into this field.
      _PlatformRequestHeaders = new Dictionary<string, string>();
      InitRequestHeaders();
    }

    private static void InitRequestHeaders() {
      if (_Platform.HasValue) {
        // Platforms other than Android and iPhone match no case, leaving the dictionary empty.
        switch (_Platform.Value) {
          case RuntimePlatform.Android:
            MaybeSetHeader(_PlatformRequestHeaders, "X-Android-Package", Application.identifier);
            MaybeSetHeader(
                _PlatformRequestHeaders, "X-Android-Cert", _AndroidCertificateFingerprint);
            break;
          case RuntimePlatform.IPhonePlayer:
            MaybeSetHeader(
                _PlatformRequestHeaders, "X-Ios-Bundle-Identifier", Application.identifier);
            break;
        }
      }
    }

    private static void MaybeSetHeader(
        Dictionary<string, string> headers, string header, string value) {
      // Skipping empty values keeps a failed fingerprint lookup, which returns string.Empty, from
      // adding an empty X-Android-Cert header.
      if (!string.IsNullOrEmpty(value)) {
        headers.Add(header, value);
      }
    }

    private static string GetAndroidCertificateFingerprint() {
      try {
        // Walks from the current Unity activity through its application context to the package
        // manager, to read this app's own package info.
        using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
          var activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
          var context = activity.Call<AndroidJavaObject>("getApplicationContext");
          var packageManager = context.Call<AndroidJavaObject>("getPackageManager");

          // GET_SIGNATURES = 64
          var packageInfo = packageManager.Call<AndroidJavaObject>(
              "getPackageInfo", Application.identifier, 64);

          var signaturesArray = packageInfo.Get<AndroidJavaObject[]>("signatures");
          // Only the first signature in the array is hashed.
          var certificateBytes = signaturesArray[0].Call<byte[]>("toByteArray");

          // Compute SHA1 sum and convert to hex.
          var certHash = new System.Security.Cryptography.SHA1CryptoServiceProvider().ComputeHash(certificateBytes);
          // Two uppercase hex characters per byte, so 0x0A becomes "0A" and a 20-byte SHA-1 hash
          // becomes 40 characters.
          var builder = new StringBuilder(certHash.Length * 2);
          foreach (var b in certHash) {
            builder.AppendFormat("{0:X2}", b);
          }
          return builder.ToString();
        }
      } catch (System.Exception ex) {
        // Any failure in the Java calls is logged as a warning instead of thrown, so header setup
        // still completes.
        GDebug.LogWarning(
            LogCode.Code.AndroidCertificateFingerprintError,
            string.Format("Couldn't get certificate fingerprint: {0}", ex),
            null);
      }
      // An empty result makes MaybeSetHeader omit the certificate header.
      return string.Empty;
    }
  }
}
