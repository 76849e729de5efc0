/*
 * Region metadata adds a usage category to the base place ID and name. It also provides static
 * colors and a lookup that picks a default fill color for each category.
 */
using UnityEngine;

namespace Google.Maps.Feature
{
    public sealed class RegionMetadata : MapFeatureMetadata
    {
        public enum UsageType
        {
            Unspecified,

            Park,

            Beach,

            Forest,
        }

        public readonly UsageType Usage;

        /// <summary>
        /// Components are 0–1 floats. The three-argument Color constructor sets alpha to 1, so all
        /// these colors are opaque.
        /// </summary>
        public static readonly Color BeachColor = new Color(0.98f, 0.949f, 0.78f);

        public static readonly Color ForestColor = new Color(0.427f, 0.596f, 0.165f);

        public static readonly Color ParkColor = new Color(0.851f, 0.914f, 0.725f);

        public static readonly Color GenericRegionColor = new Color(0.862f, 0.862f, 0.862f);

        public static readonly Color UndefinedRegionColor = new Color(0.862f, 0.862f, 0.862f);

        public RegionMetadata(string placeId, string name, UsageType usage) : base(placeId, name)
        {
            Usage = usage;
        }

        /// <summary>
        /// Forest, Beach and Park each map to their own color. Every other value uses
        /// GenericRegionColor.
        /// </summary>
        public static Color DefaultColorForUsageType(UsageType featureType)
        {
            switch (featureType)
            {
                case UsageType.Forest:
                {
                    return ForestColor;
                }

                case UsageType.Beach:
                {
                    return BeachColor;
                }

                case UsageType.Park:
                {
                    return ParkColor;
                }

                // Reached by Unspecified and by any integer cast to UsageType outside the declared
                // members.
                default:
                {
                    return GenericRegionColor;
                }
            }
        }
    }
}
