using System.Diagnostics.CodeAnalysis;
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using UnityEngine;

namespace Google.Maps.Event
{
    /// <summary>
    /// Provides event args for <see cref="ExtrudedStructure" /> "did create" events.
    /// </summary>
    [SuppressMessage(
        "Design", 
        "CA1034:NestedTypesShouldNotBeVisible", 
        Justification = "We want to allow users to access event argument properties as expected.")]
    public sealed class DidCreateExtrudedStructureArgs :
        DidCreateEventArgs<ExtrudedStructure, ExtrudedStructureStyle>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DidCreateExtrudedStructureArgs" /> class.
        /// </summary>
        /// <param name="mapFeature">The created <see cref="ExtrudedStructure" />.</param>
        /// <param name="style">The created <see cref="ExtrudedStructureStyle" />.</param>
        /// <param name="gameObject">The created <see cref="GameObject" />.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate public method parameters",
            Justification = "We allow mapFeature, style, and gameObject to be null.")]
        public DidCreateExtrudedStructureArgs(ExtrudedStructure mapFeature, ExtrudedStructureStyle style,
            GameObject gameObject)
            : base(mapFeature, style, gameObject)
        {
        }
    }
}
