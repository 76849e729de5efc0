/*
 * Binds the generic will-create args to extruded structures and their style, and only forwards the
 * constructor.
 */
using Google.Maps.Feature;
using Google.Maps.Feature.Style;

namespace Google.Maps.Event
{
    public sealed class WillCreateExtrudedStructureArgs : WillCreateEventArgs<ExtrudedStructure, ExtrudedStructureStyle>
    {
        public WillCreateExtrudedStructureArgs(ExtrudedStructure mapFeature, ExtrudedStructureStyle style) : base(mapFeature, style) { }
    }
}
