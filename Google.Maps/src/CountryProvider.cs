using Google.Maps.TileLoading;
using UnityEngine;

namespace Google.Maps
{
    /// <summary>
    /// Allows callers to supply a country during <see cref="Requests.TextData" /> or
    /// <see cref="Requests.RasterData" /> requests.
    /// </summary>
    /// <remarks>Note that normally, your <see cref="MapsService" /> instance provides a country code to your requests.
    /// Implement this class if you need to provide a country code different from the one provided by
    /// <see cref="MapsService" /> to specific marker objects.</remarks>
    public abstract class CountryProvider : MonoBehaviour, ICountryProvider
    {
        /// <summary>
        /// The default country code.
        /// </summary>
        public const string DefaultCountryCode = "ZZ";

        /// <summary>
        /// The country for which MapsService.Requests.TextData/Requests.RasterData requests should be tagged.
        /// </summary>
        /// <returns>The country for which Requests.TextData/Requests.RasterData requests should be tagged.</returns>
        /// <remarks>
        /// This value should be a two-letter Unicode CLDR/ISO-3166-1-alpha-2 country code.
        /// Examples include "US" for US, "KR" for Korea, and "KP" for North Korea.
        /// You must mark a tile request with a country if the content may be regionalized by the decision holder based on the tile's content or if the tile's content may force a regionalization of the content displayed on top of this tile.
        /// Use DefaultCountryCode if in doubt or if marking the request with a country isn't needed.
        /// </remarks>
        public abstract string GetCountry();

        /// <summary>
        /// Convenience method returning the correct country code string.
        /// </summary>
        /// <param name="provider">An ICountryProvider (usually a CountryProvider).</param>
        /// <returns>The <c>ICountryProvider</c>'s GetCountry() method string, or DefaultCountryCode if unset.</returns>
        public static string GetCountryOrDefault(ICountryProvider provider)
        {
            // A null provider and a null or empty result both fall back to DefaultCountryCode, so
            // callers always receive a non-empty code.
            string countryCode = null;

            if (provider != null)
            {
                // GetCountry is called on every lookup, and its result is not cached.
                countryCode = provider.GetCountry();
            }

            // Only null and empty count as unset. A whitespace string is returned as given.
            if (string.IsNullOrEmpty(countryCode))
            {
                countryCode = DefaultCountryCode;
            }

            return countryCode;
        }
    }
}
