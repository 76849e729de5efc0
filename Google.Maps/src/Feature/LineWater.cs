using Google.Maps.Coord;
using Google.Maps.Feature.Shape;
using UnityEngine;

namespace Google.Maps.Feature
{
    /// <summary>
    /// An LineWater represents an <see cref="LineGroup"/> within a the following:
    /// <see cref="Style.GeometryType.LineWaterWide"/>.
    /// </summary>
    public class LineWater : MapFeature
    {
        /// <summary>
        /// The <see cref="LineGroup"/> of the this <see cref="LineWater"/>.
        /// </summary>
        public readonly LineGroup Shape;

        /// <summary>
        /// <para>
        /// [Released]
        /// </para>
        /// Creates a new LineWater instance.
        /// </summary>
        /// <param name="shape">
        /// The <see cref="LineGroup"/> of the <see cref="LineWater"/>.
        /// </param>
        /// <param name="tileCoord">
        /// The unquantized <see cref="TileCoord"/> of the parent <see cref="TileScaffolder"/>.
        /// </param>
        /// <param name="metadata">
        /// The <see cref="MapFeature"/> <see cref="MapFeatureMetadata"/>.
        /// </param>
        public LineWater(LineGroup shape, TileCoord tileCoord, WaterMetadata metadata) : base(metadata, tileCoord)
        {
            Shape = shape;
        }

        protected override string DefaultGameObjectName { get { return "LineWater"; } }

        /// <summary>
        /// Returns the same LineGroup instance held in Shape.
        /// </summary>
        public override MapFeatureShape GetShape()
        {
            return Shape;
        }

        /// <summary>
        /// <para>
        /// [Released]
        /// Accessor for the map feature's <see cref="WaterMetadata"/>.
        /// </para>
        /// </summary>
        public WaterMetadata Metadata
        {
            get
            {
                // Casts the base metadata to WaterMetadata.
                return GetMapFeatureMetadata<WaterMetadata>();
            }
        }
    }
}
