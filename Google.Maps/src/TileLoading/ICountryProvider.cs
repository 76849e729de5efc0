namespace Google.Maps.TileLoading {
  /// <summary>
  /// Country provider interface.
  /// </summary>
  public interface ICountryProvider {
    /// <summary>
    /// Returns the country code to be used in map tile requests.
    /// </summary>
    /// <returns>The country code.</returns>
    string GetCountry();
  }
}
