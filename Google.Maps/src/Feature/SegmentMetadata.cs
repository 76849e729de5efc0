/*
 * Segment metadata adds a usage category and a private-access flag to the base place ID and name,
 * and can copy itself.
 */
namespace Google.Maps.Feature
{
    public class SegmentMetadata : MapFeatureMetadata
    {
        public enum UsageType
        {
            Unspecified,

            Road,

            LocalRoad,

            ArterialRoad,

            Highway,

            ControlledAccessHighway,

            Footpath,

            Rail,

            Ferry
        }

        public readonly UsageType Usage;

        public readonly bool IsPrivate;

        public SegmentMetadata(string placeId, string name, UsageType usage, bool isPrivate) : base(placeId, name)
        {
            Usage = usage;
            IsPrivate = isPrivate;
        }

        /// <summary>
        /// Creates a new instance with the same four values. The place ID and name are strings, so
        /// both objects share the same string references.
        /// </summary>
        internal SegmentMetadata Clone()
        {
            return new SegmentMetadata(PlaceId, Name, Usage, IsPrivate);
        }
    }
}
