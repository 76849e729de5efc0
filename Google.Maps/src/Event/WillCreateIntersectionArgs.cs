/*
 * Specializes the will-create args for intersection features, which use the same SegmentStyle type
 * as segments.
 */
using Google.Maps.Feature.Style;
using Google.Maps.Unity.Intersections;

namespace Google.Maps.Event
{
    public sealed class WillCreateIntersectionArgs : WillCreateEventArgs<IntersectionFeature, SegmentStyle>
    {
        public WillCreateIntersectionArgs(IntersectionFeature mapFeature, SegmentStyle style) : base(mapFeature, style) { }
    }
}
