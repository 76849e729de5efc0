/*
 * Reads the major and minor numbers from Application.unityVersion and returns null when the string
 * does not parse that way.
 */
using System.Text.RegularExpressions;
using UnityEngine;

namespace Google.Maps.Util
{
    /// <summary>
    /// Provides information about the Unity environment.
    /// </summary>
    internal class UnityInfo
    {
        internal struct UnityVersion
        {
            public int Major;
            public int Minor;
        }

        public static UnityVersion? GetUnityVersion()
        {
            // The version is the beginning of the Application.unityVersion, e.g.
            // 2021.3.9f1, or 2021.2.0c1.
            var text = Application.unityVersion;

            var regex =  new Regex(@"(?<major>\d+)\.(?<minor>\d+)");
            var allMatches = regex.Matches(text);
            if (allMatches.Count != 1)
            {
                return null;
            }

            var version = new UnityVersion();
            // TryParse can still fail on a run of digits too large for an int.
            if (!int.TryParse(allMatches[0].Groups["major"].Value, out version.Major))
            {
                return null;
            }
            if (!int.TryParse(allMatches[0].Groups["minor"].Value, out version.Minor))
            {
                return null;
            }

            return version;
        }
    }
}
