using System.Globalization;

namespace Google.Maps.Util.Localization {
  /// <summary>
  /// Culture info provider interface.
  /// </summary>
  interface ICultureInfoProvider {
    /// <summary>
    /// Gets the culture info.
    /// </summary>
    /// <returns>The culture info.</returns>
    CultureInfo GetCultureInfo();
  }
}
