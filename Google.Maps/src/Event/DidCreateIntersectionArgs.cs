using System.Diagnostics.CodeAnalysis;
using UnityEngine;

namespace Google.Maps.Event
{
    /// <summary>
    /// Provides event args for <see cref="Unity.Intersections.IntersectionFeature" /> "did
    /// create" events.
    /// </summary>
    [SuppressMessage(
        "Design", 
        "CA1034:NestedTypesShouldNotBeVisible", 
        Justification = "We want to allow users to access event argument properties as expected.")]
    public sealed class DidCreateIntersectionArgs :
        DidCreateEventArgs<
            Unity.Intersections.IntersectionFeature,
            Google.Maps.Feature.Style.SegmentStyle>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DidCreateIntersectionArgs" /> class.
        /// </summary>
        /// <param name="mapFeature">The created <see cref="Unity.Intersections.IntersectionFeature" />.</param>
        /// <param name="style">The created <see cref="Feature.Style.SegmentStyle" />.</param>
        /// <param name="createdGameObject">The created <see cref="GameObject" />.</param>
        [SuppressMessage ("Microsoft.Design", "CA1062:Validate public method parameters",
                          Justification = "We allow mapFeature, style, and createdGameObject to be null.")]
        public DidCreateIntersectionArgs(Unity.Intersections.IntersectionFeature mapFeature, 
                                          Feature.Style.SegmentStyle style,
                                          GameObject createdGameObject)
            : base(mapFeature, style, createdGameObject)
        {
        }
    }
}
