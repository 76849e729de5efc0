/*
 * Metadata for intersection features; it adds nothing to the base place ID and name.
 */
namespace Google.Maps.Feature
{
    public class IntersectionMetadata : MapFeatureMetadata
    {
        public IntersectionMetadata(string placeId, string name) : base(placeId, name) { }
    }
}
