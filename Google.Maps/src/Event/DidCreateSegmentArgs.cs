using System.Diagnostics.CodeAnalysis;
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using UnityEngine;

namespace Google.Maps.Event
{
    /// <summary>
    /// Provides event args for <see cref="Segment" /> "did create" events.
    /// </summary>
    [SuppressMessage(
        "Design", 
        "CA1034:NestedTypesShouldNotBeVisible", 
        Justification = "We want to allow users to access event argument properties as expected.")]
    public sealed class DidCreateSegmentArgs : DidCreateEventArgs<Segment, SegmentStyle>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DidCreateSegmentArgs" /> class.
        /// </summary>
        /// <param name="mapFeature">The created <see cref="Segment" />.</param>
        /// <param name="style">The created <see cref="SegmentStyle" />.</param>
        /// <param name="gameObject">The created <see cref="GameObject" />.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate public method parameters",
            Justification = "We allow mapFeature, style, and gameObject to be null.")]
        public DidCreateSegmentArgs(Segment mapFeature, SegmentStyle style, GameObject gameObject)
            : base(mapFeature, style, gameObject)
        {
        }
    }
}
