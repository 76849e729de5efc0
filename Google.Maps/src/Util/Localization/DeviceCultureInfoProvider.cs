using System.Globalization;

namespace Google.Maps.Util.Localization {
  /// <summary>
  /// Provides the culture of the device's user interface language.
  /// </summary>
  internal class DeviceCultureInfoProvider : ICultureInfoProvider {
    /// <inheritdoc/>
    public CultureInfo GetCultureInfo() {
      return CultureInfo.CurrentUICulture;
    }
  }
}
