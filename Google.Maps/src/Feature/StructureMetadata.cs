/*
 * Structure metadata adds a usage category to the base place ID and name.
 */
namespace Google.Maps.Feature
{
    public class StructureMetadata : MapFeatureMetadata
    {
        public enum UsageType
        {
            /// <summary>
            /// Every member has an explicit number from 0 to 9, so reordering the members does not
            /// change their values. Unspecified is 0, which makes it the default of an unset field.
            /// </summary>
            Unspecified = 0,

            Bar = 1,

            Bank = 2,

            Lodging = 3,

            Cafe = 4,

            Restaurant = 5,

            EventVenue = 6,

            TouristDestination = 7,

            Shopping = 8,

            School = 9
        }

        public readonly UsageType Usage;

        public StructureMetadata(string placeId, string name, UsageType usage) : base(placeId, name)
        {
            Usage = usage;
        }
    }
}
