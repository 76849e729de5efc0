using System.Diagnostics.CodeAnalysis;
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using UnityEngine;

namespace Google.Maps.Event
{
    /// <summary>
    /// Provides event args for map feature "did create" events.
    /// </summary>
    /// <typeparam name="TM">The type of the created <see cref="MapFeature" />.</typeparam>
    /// <typeparam name="TS">The type of the created <see cref="IStyle" />.</typeparam>
    public abstract class DidCreateEventArgs<TM, TS> where TM : MapFeature where TS : IStyle
    {
        /// <summary>
        /// The created <see cref="MapFeature" />.
        /// </summary>
        public readonly TM MapFeature;

        /// <summary>
        /// The created <see cref="IStyle" />.
        /// </summary>
        public readonly TS Style;

        /// <summary>
        /// The <see cref="GameObject" /> that was created.
        /// </summary>
        public readonly GameObject GameObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="DidCreateEventArgs{TM, TS}" /> class.
        /// </summary>
        /// <param name="mapFeature">The created <see cref="MapFeature" />.</param>
        /// <param name="style">The created <see cref="IStyle" />.</param>
        /// <param name="gameObject">The created <see cref="GameObject" />.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate public method parameters",
            Justification = "We allow mapFeature, style, and gameObject to be null.")]
        protected DidCreateEventArgs(TM mapFeature, TS style, GameObject gameObject)
        {
            // Stored as given, and any of the three may be null, so handlers must check before
            // use. The fields cannot be reassigned after construction.
            MapFeature = mapFeature;
            Style = style;
            GameObject = gameObject;
        }
    }
}
