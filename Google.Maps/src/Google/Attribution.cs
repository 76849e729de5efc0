/*
 * Keeps reference counts of attribution provider names across map tiles, so the providers of all
 * visible tiles can be read at any time. Each tile coordinate maps to its provider list and a
 * visibility flag. Showing a tile increments the count of every provider it lists, and hiding it
 * decrements them, so a provider stays in the count map only while its count is above zero.
 * Changed fires when a provider first appears or last disappears, when IsActive flips, and once
 * after each bulk visibility reset.
 */
namespace Google
{
    namespace Maps
    {
        namespace Unity
        {
            namespace Attribution
            {
                using Google.Maps.Coord;
                using System;
                using System.Collections.Generic;

                /// @cond HIDDEN
                /// <summary>
                /// Tracks the attribution providers of the tiles that are currently visible.
                /// </summary>
                internal class Attribution : IAttribution
                {
                    /// <summary>
                    /// This is a value type, so every method that changes one through ref must
                    /// store it back into TileInfoMap, because the map only hands out copies.
                    /// </summary>
                    struct TileAttributionInfo
                    {
                        public readonly IList<string> Providers;
                        /// <summary>
                        /// Tells whether this tile's providers are currently counted in
                        /// ProviderCounts, which keeps a tile from being counted or uncounted
                        /// twice.
                        /// </summary>
                        public bool Visible;

                        public TileAttributionInfo(IList<string> providers)
                        {
                            Providers = providers;
                            Visible = false;
                        }
                    }

                    #region Private Fields

                    private static readonly string[] EmptyStringArray = new string[0];

                    /// <summary>
                    /// Dictionary mapping tileCoords to attribution providers and visibility
                    /// status.
                    /// </summary>
                    readonly Dictionary<TileCoord, TileAttributionInfo> TileInfoMap =
                        new Dictionary<TileCoord, TileAttributionInfo>();

                    /// <summary>
                    /// Number of visible tiles that list each provider; a name repeated within one
                    /// tile's list counts once per occurrence.
                    /// </summary>
                    readonly Dictionary<string, int> ProviderCounts = new Dictionary<string, int>();
                    bool _IsActive;

                    #endregion

                    #region Properties

                    public bool IsActive
                    {
                        get { return _IsActive; }

                        set
                        {
                            // Changed fires only on a real transition; setting the same value
                            // again is silent.
                            var valueChanged = _IsActive != value;

                            _IsActive = value;
                            MaybeInvokeChanged(valueChanged);
                        }
                    }

                    /// <summary>
                    /// Starts as a no-op delegate so listeners can be added with += without a null
                    /// check.
                    /// </summary>
                    public Action Changed = () => { };

                    #endregion

                    #region Public Functions

                    public void SetVisibleProvidersFromCoords(IList<TileCoord> coords)
                    {
                        // Counts are rebuilt from scratch, so every tile's Visible flag is reset
                        // and only listed tiles are shown again.
                        ProviderCounts.Clear();

                        // Iterates over a copied key list because writing through the indexer
                        // while enumerating Keys would invalidate the enumerator. Each entry is
                        // rebuilt with Visible false and keeps its providers.
                        foreach (var key in new List<TileCoord>(TileInfoMap.Keys)) {
                            TileInfoMap[key] = new TileAttributionInfo(TileInfoMap[key].Providers);
                        }

                        // The indexer read requires each listed coordinate to be in the map
                        // already, that is, added by AddProviders and not since removed.
                        for (int i = 0; i < coords.Count; ++i) {
                            // Defensively initialized visibility to false
                            TileInfoMap[coords[i]] = new TileAttributionInfo(TileInfoMap[coords[i]].Providers);
                        }

                        // Passing update false suppresses per-provider notifications. A repeated
                        // coordinate is counted once, because its stored copy is already Visible
                        // on the second pass. Example: tiles X and Y both list "A", so coords [X,
                        // Y, X] give "A" a count of 2.
                        for (int i = 0; i < coords.Count; ++i) {
                            if (TileInfoMap.TryGetValue(coords[i], out var value)) {
                                ShowAttribution(ref value, false);
                                TileInfoMap[coords[i]] = value;
                            }
                        }

                        // One notification covers the whole rebuild, whether or not the provider
                        // set actually changed.
                        MaybeInvokeChanged(true);
                    }

                    /// <summary>
                    /// Add a set of <see cref="Attribution"/> providers associated with a tileCoord.
                    /// </summary>
                    /// <param name="providers">
                    /// List of <see cref="Attribution"/> providers.
                    /// </param>
                    /// <param name="tileCoord">
                    /// The tileCoord of the tile whose attributions are being added.
                    /// </param>
                    public void AddProviders(IList<string> providers, TileCoord tileCoord)
                    {
                        // For a tile already in the map, the stored provider list is kept and the
                        // passed list is not used; the call only makes that tile visible again.
                        if (!TileInfoMap.TryGetValue(tileCoord, out var value)) {
                            value = new TileAttributionInfo(providers);
                        }

                        ShowAttribution(ref value);
                        // Stores the updated copy so the tile stays marked Visible.
                        TileInfoMap[tileCoord] = value;
                    }

                    /// <summary>
                    /// Remove all <see cref="Attribution"/> providers for a given tileCoord.
                    /// </summary>
                    /// <param name="tileCoord">
                    /// The tileCoord of the tile whose <see cref="Attribution"/> providers should be
                    /// removed.
                    /// </param>
                    public void RemoveProviders(TileCoord tileCoord)
                    {
                        if (!TileInfoMap.TryGetValue(tileCoord, out var value)) {
                            return;
                        }

                        // The entry is dropped before uncounting; value is a local copy, so
                        // HideAttribution can still read its providers and flag.
                        TileInfoMap.Remove(tileCoord);

                        HideAttribution(ref value);
                    }

                    public IEnumerable<string> GetVisibleProviders()
                    {
                        // Returns the live key collection of ProviderCounts, which reflects later
                        // changes. While inactive, an empty array is returned, but the counts are
                        // still maintained.
                        return IsActive ? ProviderCounts.Keys : EmptyStringArray;
                    }

                    #endregion

                    #region Private Functions

                    void ShowAttribution(ref TileAttributionInfo attributionInfo, bool update = true)
                    {
                        if (attributionInfo.Visible) {
                            return;
                        }

                        attributionInfo.Visible = true;

                        bool shouldInvokeChanged = false;

                        for (int i = 0; i < attributionInfo.Providers.Count; ++i) {
                            var provider = attributionInfo.Providers[i];

                            // A provider's first visible tile adds it to the set, and only that
                            // case needs a notification.
                            if (!ProviderCounts.ContainsKey(provider)) {
                                ProviderCounts[provider] = 0;
                                shouldInvokeChanged = true;
                            }

                            ProviderCounts[provider]++;
                        }

                        // A caller passing update false can defer the notification to one call
                        // after a bulk change.
                        MaybeInvokeChanged(shouldInvokeChanged && update);
                    }

                    void HideAttribution(ref TileAttributionInfo attributionInfo, bool update = true)
                    {
                        if (!attributionInfo.Visible) {
                            return;
                        }

                        attributionInfo.Visible = false;

                        bool shouldInvokeChanged = false;

                        for (int i = 0; i < attributionInfo.Providers.Count; ++i) {
                            var provider = attributionInfo.Providers[i];

                            if (!ProviderCounts.ContainsKey(provider)) {
                                return;
                            }

                            // Example: two visible tiles listing "A" give a count of 2. Hiding one
                            // leaves 1 with no notification; hiding the second removes "A" and
                            // fires Changed.
                            if (ProviderCounts[provider] == 1) {
                                ProviderCounts.Remove(provider);
                                shouldInvokeChanged = true;
                            } else {
                                ProviderCounts[provider]--;
                            }
                        }

                        MaybeInvokeChanged(shouldInvokeChanged && update);
                    }

                    void MaybeInvokeChanged(bool shouldInvoke)
                    {
                        if (shouldInvoke) {
                            // The null-conditional invoke also covers Changed having been set to
                            // null by a caller.
                            Changed?.Invoke();
                        }
                    }

                    #endregion
                }
                /// @endcond
            }
        }
    }
}
