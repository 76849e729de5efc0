using System.Diagnostics.CodeAnalysis;

using Google.Maps.Feature;
using Google.Maps.Feature.Style;

using UnityEngine;

namespace Google.Maps.Event
{
    /// <summary>
    /// Provides event args for <see cref="ModeledStructure" /> "did create" events.
    /// </summary>
    [SuppressMessage(
        "Design",
        "CA1034:NestedTypesShouldNotBeVisible",
        Justification = "We want to allow users to access event argument properties as expected.")]
    public sealed class DidCreateModeledStructureArgs :
        DidCreateEventArgs<ModeledStructure, ModeledStructureStyle>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DidCreateModeledStructureArgs" /> class.
        /// </summary>
        /// <param name="mapFeature">The created <see cref="ModeledStructure" />.</param>
        /// <param name="style">The created <see cref="ModeledStructureStyle" />.</param>
        /// <param name="gameObject">The created <see cref="GameObject" />.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate public method parameters",
            Justification = "We allow mapFeature, style, and gameObject to be null.")]
        public DidCreateModeledStructureArgs(ModeledStructure mapFeature, ModeledStructureStyle style,
                                              GameObject gameObject)
            : base(mapFeature, style, gameObject)
        {
        }
    }
}
