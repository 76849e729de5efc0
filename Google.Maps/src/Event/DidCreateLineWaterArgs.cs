using System.Diagnostics.CodeAnalysis;

using Google.Maps.Feature;
using Google.Maps.Feature.Style;

using UnityEngine;

namespace Google.Maps.Event
{
    /// <summary>
    /// Provides event args for <see cref="LineWater" /> "did create" events.
    /// </summary>
    [SuppressMessage(
        "Design",
        "CA1034:NestedTypesShouldNotBeVisible",
        Justification = "We want to allow users to access event argument properties as expected.")]
    public sealed class DidCreateLineWaterArgs : DidCreateEventArgs<LineWater, LineWaterStyle>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DidCreateLineWaterArgs" /> class.
        /// </summary>
        /// <param name="mapFeature">The created <see cref="LineWater" />.</param>
        /// <param name="style">The created <see cref="LineWaterStyle" />.</param>
        /// <param name="createdGameObject">The created <see cref="GameObject" />.</param>
        [SuppressMessage(
            "Microsoft.Design", 
            "CA1062:Validate public method parameters",
            Justification = "We allow mapFeature, style, and gameObject to be null.")]
        public DidCreateLineWaterArgs(
            LineWater mapFeature, 
            LineWaterStyle style, 
            GameObject createdGameObject)
            : base(mapFeature, style, createdGameObject)
        {
        }
    }
}
