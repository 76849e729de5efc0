using Google.Maps.Coord;
using Google.Maps.Unity.Intersections;
using Google.Maps.Util;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google.Maps.Feature
{
    /// <summary>
    /// <para>
    /// [Released]
    /// Tile containing all layers of supported MapFeatures.
    /// </para>
    /// </summary>
    internal sealed class MapTile : ITileContent
    {
        /// <summary>
        /// One tile holds features of every type, grouped in sets by type.
        /// </summary>
        public readonly TileCoord TileCoord;
        public readonly float TileScale;

        /// <summary>
        /// The common coordinate reference system shared with the data provider(s).
        /// </summary>
        Vector2D FloatingOrigin;

        public readonly IList<string> Providers;

        /// <summary>
        /// HashSets ignore a feature added twice and give no fixed order.
        /// </summary>
        public readonly HashSet<ExtrudedStructure> ExtrudedStructures = new HashSet<ExtrudedStructure>();
        public readonly HashSet<ModeledStructure> ModeledStructures = new HashSet<ModeledStructure>();
        public readonly HashSet<Region> Regions = new HashSet<Region>();
        public readonly HashSet<Segment> Segments = new HashSet<Segment>();
        public readonly HashSet<LineWater> LineWater = new HashSet<LineWater>();
        public readonly HashSet<AreaWater> AreaWater = new HashSet<AreaWater>();
        /// <summary>
        /// Created once in the constructor and rebuilt in place by GenerateRoadLattice.
        /// </summary>
        public readonly RoadLattice RoadLattice;

        public MapTile(TileCoord tileCoord, float tileScale, Vector2D floatingOrigin, IList<string> providers)
        {
            TileCoord = tileCoord;
            TileScale = tileScale;
            FloatingOrigin = floatingOrigin;
            Providers = providers;
            RoadLattice = new RoadLattice();
        }

        /// <summary>
        /// Moves every feature by the distance from the old floating origin to the projection's
        /// origin, then adopts the new origin. The early return stops a second shift when the
        /// origin is unchanged.
        /// </summary>
        public void TranslateAndUpdateFloatingOriginFromCoords(Projection projection)
        {
            if (projection.FloatingOrigin.Equals(FloatingOrigin))
                return;

            // The old origin expressed in coordinates relative to the new origin gives the offset
            // to apply.
            var diff = CoordsUtil.FromVector2DToVector3(
                FloatingOrigin,
                projection.MercatorScale,
                projection.FloatingOrigin);

            // Only X and Z are used; a tile is shifted in the horizontal plane only.
            TranslateOrigin(new Vector2(diff.x, diff.z));

            // Stored last, so if a translation throws, the tile keeps its old origin.
            FloatingOrigin = projection.FloatingOrigin;
        }

        /// <summary>
        /// <para>
        /// [Released]
        /// In editing sessions, where the floating origin is repeatedly recalculated in light of map edits, small
        /// adjustments to the origin can result.
        ///
        /// This method allows small adjustments to a tile after stored data is loaded.
        /// </para>
        /// </summary>
        /// <param name="offset">
        /// The origin movement delta.
        /// </param>
        public void TranslateOrigin(Vector2 offset)
        {
            // Extruded structures use their own method, which forwards the call to the shape.
            foreach (var feature in ExtrudedStructures) { feature.TranslateOrigin(offset); }

            foreach (var feature in ModeledStructures) { feature.Shape.TranslateOrigin(offset); }

            foreach (var feature in Regions) { feature.Shape.TranslateOrigin(offset); }

            foreach (var feature in Segments) { feature.Shape.TranslateOrigin(offset); }

            foreach (var feature in AreaWater) { feature.Shape.TranslateOrigin(offset); }

            foreach (var feature in LineWater) { feature.Shape.TranslateOrigin(offset); }

            // The road lattice must move with the features, or intersections would no longer line
            // up with the segments.
            TranslateRoadLatticeOrigin(offset);
        }

        /// <summary>
        /// <para>
        ///         In editing sessions, where the floating origin is repeatedly recalculated in light of map edits, small
        ///         adjustments to the origin can result.
        ///         This method allows small adjustments to a tile after stored data is loaded.
        /// </para>
        /// </summary>
        /// <param name="offset">
        ///         The lattice origin movement delta.
        /// </param>
        internal void TranslateRoadLatticeOrigin(Vector2 offset)
        {
            RoadLattice.TranslateOrigin(offset);
        }

        /// <summary>
        /// Lazy; yields the feature types in a fixed order. Adding to the sets while enumerating
        /// throws.
        /// </summary>
        public IEnumerable<MapFeature> GetMapFeatures()
        {
            foreach (ExtrudedStructure extrudedStructure in ExtrudedStructures)
                yield return extrudedStructure;

            foreach (ModeledStructure modeledStructure in ModeledStructures)
                yield return modeledStructure;

            foreach (Region region in Regions)
                yield return region;

            foreach (Segment segment in Segments)
                yield return segment;

            foreach (LineWater lineWater in LineWater)
                yield return lineWater;

            foreach (AreaWater areaWater in AreaWater)
                yield return areaWater;
        }

        /// <summary>
        /// Clears the lattice first so that a rebuild does not duplicate nodes from an earlier one.
        /// </summary>
        internal void GenerateRoadLattice(bool extraIntersections)
        {
            RoadLattice.Clear();
            RoadLatticeTools.AddTileToRoadLattice(RoadLattice, this, extraIntersections);
        }
    }
}
