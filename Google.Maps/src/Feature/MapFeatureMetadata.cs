/*
 * Base metadata shared by every map feature kind: a place identifier and a display name, both
 * fixed at construction.
 */
namespace Google.Maps.Feature
{
    /// <summary>
    /// Base class for all MapFeature metadata.
    /// </summary>
    public class MapFeatureMetadata
    {
        public readonly string PlaceId;
        public readonly string Name;

        public MapFeatureMetadata(string placeId, string name)
        {
            PlaceId = placeId;
            Name = name;
        }

        public override string ToString()
        {
            // Formats as "Name (PlaceId)". For example, the name Pier with the ID p1 gives "Pier
            // (p1)".
            return $"{Name} ({PlaceId})";
        }
    }
}
