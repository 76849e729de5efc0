/*
 * Generic base for the per-feature will-create args. It binds a feature type to its style type,
 * keeps the feature readonly, and leaves the style, cancel flag and batching policy writable for
 * listeners.
 */
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using Google.Maps.Unity;

namespace Google.Maps.Event
{
    // WillCreateEventArgs represents args in which the StaticBatchingPolicy field can be modified.
    public abstract class WillCreateEventArgs<TM, TS> where TM : MapFeature where TS : IStyle
    {
        public readonly TM MapFeature;
        public TS Style;
        /// <summary>
        /// The constructor does not set it, so it starts false.
        /// </summary>
        public bool Cancel;
        /// <summary>
        /// Also unset by the constructor, so it holds the enum's default value until a listener
        /// writes it.
        /// </summary>
        public StaticBatchingPolicyType StaticBatchingPolicy;

        protected WillCreateEventArgs(TM mapFeature, TS style)
        {
            MapFeature = mapFeature;
            Style = style;
        }
    };

}
