/*
 * Builds a single localized attribution line from every Attribution object this instance has
 * handed out. CreateAndRegister wires each new Attribution's Changed to OnChanged. Whenever a
 * tracked attribution reports a change, OnChanged gathers the visible providers of every tracked
 * object, orders and de-duplicates them, inserts them into a culture-specific format together with
 * the current UTC year, and stores the result in Text. Changed is then forwarded to listeners only
 * if Text actually differs. Unregister detaches an attribution and rebuilds the text without it,
 * and the string buffers are static, so they are shared by every instance.
 */
namespace Google
{
    namespace Maps
    {
        namespace Unity
        {
            namespace Attribution
            {
                using System;
                using System.Collections.Generic;
                using System.Globalization;
                using System.Text;
                using Google.Maps.Util.Localization;

                /// @cond HIDDEN
                /// <summary>
                /// Contains all <see cref="Attribution"/> providers.
                /// </summary>
                public sealed class Attributions
                {
                    /// <summary>
                    /// Process-wide instance that the renderer reads Text from.
                    /// </summary>
                    public static readonly Attributions All =
                        new Attributions(new DeviceCultureInfoProvider());

                    /// <summary>
                    /// Mapping of culture to Google Map string format. Strings provided are aligned
                    /// with Google's license and not with Maps for Unity SDK's license.
                    /// </summary>
                    static readonly Dictionary<string, string> AttributionFormatStrings = new Dictionary<string, string>
                    {
                        // "Map data" strings
                        { "af", "Kaartdata ©{0} {1}" },
                        { "sq", "Të dhënat e \"Hartave\" ©{0} {1}" },
                        { "am", "የካርታ ውሂብ ©{0} {1}" },
                        { "ar", "بيانات الخرائط ©{0} {1}" },
                        { "hy", "Քարտեզագրական տվյալներ ©{0} {1}" },
                        { "as", "মেপ ডেটা ©{0} {1}" },
                        { "az", "Xəritə datası ©{0} {1}" },
                        { "eu", "Mapako datuak ©{0} {1}" },
                        { "be", "Картаграфічныя даныя ©{0} {1}" },
                        { "bn", "ম্যাপের ডেটা ©{0} {1}" },
                        { "bs", "Podaci o mapi ©{0} {1}" },
                        { "bg", "Картографски данни ©{0} {1}" },
                        { "my", "မြေပုံအချက်အလက် ©{0} {1}" },
                        { "ca", "Dades del mapa ©{0} {1}" },
                        { "zh-HK", "地圖資料 ©{0} {1}" },
                        { "zh-CN", "地图数据 © {0} {1}" },
                        { "zh-TW", "地圖資料 ©{0} {1}" },
                        { "hr", "Podaci karte ©{0}. {1}" },
                        { "cs", "Mapová data ©{0} {1}" },
                        { "da", "Kortdata ©{0} {1}" },
                        { "nl", "Kaartgegevens ©{0} {1}" },
                        { "en-IN", "Map data ©{0} {1}" },
                        { "en-GB", "Map data ©{0} {1}" },
                        { "et", "Kaardiandmed ©{0} {1}" },
                        { "fil", "Data ng mapa ©{0} {1}" },
                        { "fi", "Karttatiedot ©{0} {1}" },
                        { "fr", "Données cartographiques © {0} {1}" },
                        { "fr-CA", "Données cartographiques © {0} {1}" },
                        { "gl", "Datos cartográficos ©{0} {1}" },
                        { "ka", "რუკის მონაცემები ©{0} {1}" },
                        { "de", "Kartendaten ©{0} {1}" },
                        { "el", "Δεδομένα χάρτη ©{0} {1}" },
                        { "gu", "નકશાનો ડેટા ©{0} {1}" },
                        { "he", "נתוני מפות \u200E©{0} {1}" },
                        { "hi", "मैप डेटा ©{0} {1}" },
                        { "hu", "Térképadatok © {1}/ {0}." },
                        { "is", "Kortagögn ©{0} {1}" },
                        { "id", "Data peta ©{0} {1}" },
                        { "it", "Dati mappa ©{0} {1}" },
                        { "ja", "地図データ ©{0} {1}" },
                        { "kn", "ನಕ್ಷೆ ಡೇಟಾ ©{0} {1}" },
                        { "kk", "Карта деректері ©{0} {1}" },
                        { "km", "ទិន្នន័យផែនទី ©{0} {1}" },
                        { "ko", "지도 데이터 ©{0} {1}" },
                        { "ky", "Карта дайындары ©{0} {1}" },
                        { "lo", "ຂໍ້ມູນແຜນທີ່ ©{0} {1}" },
                        { "lv", "Kartes dati ©{0} {1}" },
                        { "lt", "Žemėlapio duomenys © {0} m., {1}" },
                        { "mk", "Податоци на картата ©{0} {1}" },
                        { "ms", "Data Peta ©{0} {1}" },
                        { "ml", "മാപ്പ് ഡാറ്റ ©{0} {1}" },
                        { "mr", "नकाशा डेटा ©{0} {1}" },
                        { "mn", "Газрын зургийн өгөгдөл ©{0} {1}" },
                        { "ne", "नक्साको डेटा © {0} {1}" },
                        { "no", "Kartdata ©{0} {1}" },
                        { "or", "ମ୍ୟାପ୍ ଡାଟା ©{0} {1}" },
                        { "fa", "داده\u200Cهای نقشه ©{0} {1}" },
                        { "pl", "Dane mapy ©{0} {1}" },
                        { "pt-BR", "Dados do mapa ©{0} {1}" },
                        { "pt-PT", "Dados do mapa ©{0} {1}" },
                        { "pa", "ਨਕਸ਼ਾ ਡਾਟਾ ©{0} {1}" },
                        { "ro", "Date cartografice ©{0} {1}" },
                        { "ru", "Картографические данные © {1}, {0}." },
                        { "sr", "Подаци мапе ©{0}. {1}" },
                        { "si", "සිතියම් දත්ත ©{0} {1}" },
                        { "sk", "Údaje máp © {0} {1}" },
                        { "sl", "Podatki zemljevida ©{0} {1}" },
                        { "es", "Datos del mapa ©{0} {1}" },
                        { "es-419", "Datos del mapa ©{0} {1}" },
                        { "sw", "Data ya ramani ©{0} {1}" },
                        { "sv", "Kartdata ©{0} {1}" },
                        { "ta", "வரைபடத் தரவு ©{0} {1}" },
                        { "te", "మ్యాప్ డేటా ©{0} {1}" },
                        { "th", "ข้อมูลแผนที่ ©{0} {1}" },
                        { "tr", "Harita verileri ©{0} {1}" },
                        { "uk", "Картографічні дані: ©{0} {1}" },
                        { "ur", "Map ڈیٹا {1} {0}©" },
                        { "uz", "Xarita axboroti ©{0} {1}" },
                        { "vi", "Dữ liệu bản đồ ©{0} {1}" },
                        { "zu", "Idatha yemephu ©{0} {1}" }
                    };

                    /// <summary>
                    /// Shared static buffers; they are cleared after each build, so builds must not
                    /// overlap.
                    /// </summary>
                    static readonly StringBuilder StringBuilder = new StringBuilder();

                    /// <summary>
                    /// Sorted keys give a stable, alphabetical provider order. Duplicates across
                    /// attributions collapse into one entry.
                    /// </summary>
                    static readonly SortedDictionary<string, object> SortedProviders =
                        new SortedDictionary<string, object>();

                    /// <summary>
                    /// Queried again on every rebuild, so a culture change shows up in the next
                    /// text that OnChanged produces.
                    /// </summary>
                    readonly ICultureInfoProvider
                        CultureInfoProvider;

                    /// <summary>
                    /// Hash set of all tracked <see cref="Attribution"/> objects
                    /// </summary>
                    readonly HashSet<Attribution> Tracked = new HashSet<Attribution>();

                    #region Properties

                    /// <summary>
                    /// Starts empty and is reassigned only in OnChanged, so it stays empty until a
                    /// tracked attribution first raises Changed or one is unregistered.
                    /// </summary>
                    public string Text { get; private set; }

                    #endregion

                    /// <summary>
                    /// Internal, so outside code goes through All; code inside the assembly can
                    /// supply another culture provider.
                    /// </summary>
                    internal Attributions(
                        ICultureInfoProvider cultureInfoProvider)
                    {
                        // Serves as the first previousString, so the first build always counts as
                        // a change: even with no providers, the format yields non-empty text such
                        // as "Map data ©<year> ".
                        Text = string.Empty;

                        // Not checked for null; OnChanged calls GetCultureInfo on it directly.
                        CultureInfoProvider = cultureInfoProvider;
                    }

                    /// <summary>
                    /// Raised only from OnChanged and only when the rebuilt text differs, so
                    /// listeners can re-read Text without comparing it themselves.
                    /// </summary>
                    public Action Changed = () => { };

                    /// <summary>
                    /// Returns true only when the text differs from previousString. Example:
                    /// providers B and A in en-GB become "Map data ©&lt;year&gt; A, B", with the
                    /// year taken from UTC.
                    /// </summary>
                    static bool TryBuildAttributionString(
                        CultureInfo cultureInfo,
                        IEnumerable<Attribution> attributions,
                        string previousString,
                        out string nextString)
                    {
                        // Each element is read through IAttribution, and an inactive Attribution
                        // returns an empty set here, so it adds no providers.
                        foreach (IAttribution attribution in attributions) {
                            foreach (var provider in attribution.GetVisibleProviders()) {
                                // The value is unused; the dictionary serves only as a sorted set
                                // of provider names.
                                SortedProviders[provider] = null;
                            }
                        }

                        // May replace cultureInfo with the invariant culture, which changes the
                        // list separator used below.
                        string formatString = GetFormatString(ref cultureInfo);

                        // Counts the separators appended so far; it rises only when a separator is
                        // written.
                        var i = 0;
                        // Read after GetFormatString, so a fallback uses the invariant culture's
                        // separator, a comma, rather than the device culture's.
                        var listSeparator = cultureInfo.TextInfo.ListSeparator;

                        // Example with keys A, B, C (Count 3): after A, i=0<2 adds a separator and
                        // i becomes 1; after B, 1<2 adds one and i becomes 2; after C, 2<2 fails,
                        // giving "A, B, C".
                        foreach (var key in SortedProviders.Keys) {
                            // With no visible providers the builder stays empty, and {1} formats
                            // as an empty string.
                            StringBuilder.Append(key);
                            // A separator and a space go between items only, never after the last
                            // one.
                            if (i < SortedProviders.Count - 1) {
                                StringBuilder.Append(listSeparator).Append(" ");
                                i++;
                            }
                        }

                        // The builder is passed as an object, so string.Format reads its contents
                        // through ToString at this point; it must still hold the joined list here.
                        nextString = string.Format(formatString, DateTime.UtcNow.Year, StringBuilder);

                        // Clearing comes after formatting, because nextString has already taken a
                        // copy of the builder's contents.
                        StringBuilder.Length = 0;
                        // Cleared so the next build, by this or any other instance, starts without
                        // these providers.
                        SortedProviders.Clear();

                        // The text is compared whole, so a change of culture or of year also
                        // counts as a change even when the providers are the same.
                        return !nextString.Equals(previousString);
                    }

                    /// <summary>
                    /// Culture names missing from the table, and every right-to-left culture, fall
                    /// back to the English format with the invariant culture.
                    /// </summary>
                    static string GetFormatString(ref CultureInfo cultureInfo)
                    {
                        // The lookup uses the exact culture Name, so a specific culture such as
                        // de-DE does not match the neutral "de" entry and takes the fallback, as
                        // does the invariant culture, whose Name is empty.
                        if (!AttributionFormatStrings.TryGetValue(
                            cultureInfo.Name, out var formatString) || cultureInfo.TextInfo.IsRightToLeft) {
                            // The year comes first and the provider list second, the same argument
                            // order that TryBuildAttributionString passes.
                            formatString = "Map data ©{0} {1}";
                            // Assigned through ref, so the caller's local changes and its list
                            // separator follows the fallback.
                            cultureInfo = CultureInfo.InvariantCulture;
                        }
                        // Entries such as "hu", "ru" and "ur" put {1} before {0}, so argument
                        // order is fixed but position is not.
                        return formatString;
                    }

                    /// <summary>
                    /// Create an <see cref="Attribution"/> object.
                    /// </summary>
                    internal IAttribution CreateAndRegister()
                    {
                        // Each new attribution reports its changes through OnChanged, which
                        // rebuilds the shared text.
                        var attribution = new Attribution
                        {
                            Changed = OnChanged
                        };

                        // Registering does not rebuild Text; the new object's providers appear
                        // only once it raises Changed.
                        Tracked.Add(attribution);

                        // Returned as the interface; Unregister only acts when it gets back an
                        // Attribution instance.
                        return attribution;
                    }

                    /// <summary>
                    /// Remove an <see cref="Attribution"/> object.
                    /// </summary>
                    internal void Unregister(IAttribution attribution)
                    {
                        // Objects of other IAttribution types, such as FakeAttribution, are
                        // ignored.
                        var toRemove = attribution as Attribution;
                        // The as cast also turns a null argument into a no-op.
                        if (toRemove != null) {
                            // Removes the handler set in CreateAndRegister, leaving the object's
                            // Changed null; Attribution raises it with ?.Invoke, so later changes
                            // on the detached object reach no one.
                            toRemove.Changed -= OnChanged;
                            // Remove returns false for an object that is not tracked, so
                            // unregistering twice does not rebuild a second time.
                            if (Tracked.Remove(toRemove)) {
                                // Rebuilds so that providers cited only by the removed object drop
                                // out of Text.
                                OnChanged();
                            }
                        }
                    }

                    /// <summary>
                    /// Rebuilds from all tracked attributions and forwards Changed only when the
                    /// text really differs.
                    /// </summary>
                    void OnChanged()
                    {
                        // The current text is passed as previousString, and the same local then
                        // receives the rebuilt string through out.
                        var text = Text;
                        // Tracked is passed as a live set, and the shared static buffers are
                        // filled and emptied within this call.
                        var shouldUpdate = TryBuildAttributionString(CultureInfoProvider.GetCultureInfo(), Tracked, text,
                            out text);
                        // Assigned even when unchanged; in that case the value is simply equal to
                        // the old one.
                        Text = text;
                        if (shouldUpdate) {
                            // ?.Invoke guards against Changed having been set to null by a
                            // subscriber's -= after the default no-op was replaced.
                            Changed?.Invoke();
                        }
                    }
                }
                /// @endcond
            }
        }
    }
}
