using Google.Maps.Coord;
using Google.Maps.Feature.Shape;
using UnityEngine;

namespace Google.Maps.Feature
{
    /// <summary>
    /// An ExtrudedStructure represents a single extruded <see cref="Style.GeometryType.ExtrudedStructure"/>.
    /// </summary>
    public sealed class ExtrudedStructure : MapFeature
    {
        /// <summary>
        /// The <see cref="ExtrudedArea"/> of this <see cref="IMapFeature"/>.
        /// </summary>
        public readonly ExtrudedArea Shape;

        /// <summary>
        /// <para>
        /// [Released]
        /// </para>
        /// Creates a new ExtrudedStructure instance.
        /// </summary>
        /// <param name="shape">
        /// The <see cref="ExtrudedArea"/> of this <see cref="ExtrudedStructure"/>.
        /// </param>
        /// <param name="tileCoord">
        /// The unquantized <see cref="TileCoord"/> of the parent <see cref="TileScaffolder"/>.
        /// </param>
        /// <param name="metadata">
        /// The <see cref="MapFeature"/> <see cref="MapFeatureMetadata"/>.
        /// </param>
        public ExtrudedStructure(ExtrudedArea shape, TileCoord tileCoord, StructureMetadata metadata) : base(metadata, tileCoord)
        {
            Shape = shape;
        }

        /// <summary>
        /// The name given to created game objects when no other name is supplied.
        /// </summary>
        protected override string DefaultGameObjectName { get { return "ExtrudedStructure"; } }

        public override MapFeatureShape GetShape()
        {
            return Shape;
        }

        /// <summary>
        /// Moves the shape of this structure by the given origin delta.
        /// </summary>
        internal void TranslateOrigin(Vector2 offset)
        {
            // Changes the shared Shape instance in place.
            Shape.TranslateOrigin(offset);
        }

        /// <summary>
        /// Accessor for the map feature's <see cref="StructureMetadata"/>.
        /// </summary>
        public StructureMetadata Metadata { get { return GetMapFeatureMetadata<StructureMetadata>(); } }

        /// <summary>
        /// Wraps the shape's text in braces.
        /// </summary>
        public override string ToString()
        {
            return "{" + Shape.ToString() + "}";
        }
    }
}
