using Google.Maps.Coord;
using Google.Maps.Feature.Shape;
using UnityEngine;

namespace Google.Maps.Feature
{
    /// <summary>
    /// An AreaWater represents an area of water within a <see cref="Style.GeometryType.AreaWaterStroke"/> or <see cref="Style.GeometryType.AreaWaterFill"/>.
    /// </summary>
    public sealed class AreaWater : MapFeature
    {
        /// <summary>
        /// The <see cref="Area"/> of this <see cref="AreaWater"/>.
        /// </summary>
        public readonly Area Shape;

        /// <summary>
        /// <para>
        /// [Released]
        /// </para>
        /// Creates a new AreaWater instance.
        /// </summary>
        /// <param name="shape">
        /// The <see cref="AreaWater"/>'s <see cref="Area"/>.
        /// </param>
        /// <param name="tileCoord">
        /// The unquantized <see cref="TileCoord"/> of the parent <see cref="TileScaffolder"/>.
        /// </param>
        /// <param name="metadata">
        /// The <see cref="MapFeature"/> <see cref="MapFeatureMetadata"/>.
        /// </param>
        public AreaWater(Area shape, TileCoord tileCoord, WaterMetadata metadata) : base(metadata, tileCoord)
        {
            Shape = shape;
        }

        /// <summary>
        /// The name given to created game objects when no other name is supplied.
        /// </summary>
        protected override string DefaultGameObjectName { get { return "AreaWater"; } }

        /// <summary>
        /// Returns the same Area instance held in Shape, so changes made through either reference
        /// are shared.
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
