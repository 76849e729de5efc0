using System;
using System.Collections.Generic;
using Google.Maps.Coord;
using Google.Maps.Feature;
using Google.Maps.Feature.Shape;
using Google.Maps.Util;
using Google.Protobuf.Collections;
using UnityEngine;
using Google.Maps.VectorTile.V1;
using Area = Google.Maps.Feature.Shape.Area;
using ExtrudedArea = Google.Maps.Feature.Shape.ExtrudedArea;
using Line = Google.Maps.Feature.Shape.Line;
using ModeledVolume = Google.Maps.Feature.Shape.ModeledVolume;

namespace Google.Maps.TileLoading
{
    internal class FeatureTileDecoder : ITileDecoder<MapTile>
    {
        private const float PixelResolution = 0.0625f;
        private const float TileSize = 4096f;

        // Default min and max z heights for buildings that don't specify.
        private const float DefaultMinZ = 0.0f;
        private const float DefaultMaxZ = 10.0f;
        private const float FlatThreshold = 0.0001f;

        private readonly Projection Projection;
        private readonly bool EnableRoadLattice;
        private readonly bool EnableExtraIntersections;

        public FeatureTileDecoder(Projection projection, bool enableRoadLattice, bool enableExtraIntersections)
        {
            Projection = projection;
            EnableRoadLattice = enableRoadLattice;
            EnableExtraIntersections = enableExtraIntersections;
        }

        public void DecodeIntoTransaction(
            TileParameters tileParams, CacheBlock<MapTile>.Transaction transaction, byte[] bytes)
        {
            // Freshly downloaded bytes take precedence. A NoResults reply keeps its version id but
            // falls back to any cached content.
            if (bytes != null)
            {
                FeatureTile featureTile = ParseFeatureTile(bytes);
                transaction.VersionId = featureTile.VersionId;

                if (featureTile.Status != FeatureTile.Types.Status.OkDataUnchanged)
                {
                    transaction.Content = FeatureTileToMapTile(tileParams.Coord, featureTile);
                    // The raw bytes are kept so the tile can be rebuilt later without downloading
                    // it again.
                    transaction.Serialized = bytes;
                    return;
                }
            }

            // Use in-memory copy if no bytes downloaded
            if (transaction.Content != null) return;

            // Otherwise deserialize and cache in-memory copy
            if (transaction.Serialized != null)
            {
                FeatureTile featureTile = ParseFeatureTile(transaction.Serialized);
                transaction.Content = FeatureTileToMapTile(tileParams.Coord, featureTile);
            }
            else
            {
                // Reached when there was no usable download and nothing was cached.
                throw new InvalidOperationException("No tile content to parse");
            }
        }

        private static FeatureTile ParseFeatureTile(byte[] bytes)
        {
            return FeatureTile.Parser.ParseFrom(bytes);
        }

        private MapTile FeatureTileToMapTile(TileCoord coord, FeatureTile featureTile)
        {
            IList<string> providers =
                new List<string>(featureTile.Providers.Count);
            for (int i = 0; i < featureTile.Providers.Count; i++)
            {
                providers.Add(featureTile.Providers[i].Description);
            }

            var tile = new MapTile(
                coord, CoordsUtil.GetTileScale(Projection, coord.Zoom), Projection.FloatingOrigin, providers);

            DecodeSvtIntoMapTile(tile, featureTile, Projection);

            // Generate a road lattice when enabled. This happens after decoding segments, allowing us to stitch
            // them together into a continous lattice.
            if (EnableRoadLattice)
            {
                // This must run after decoding, because it stitches together the segments already
                // added to the tile.
                tile.GenerateRoadLattice(EnableExtraIntersections);
            }
            return tile;
        }

        /// <summary>
        /// Decodes SVT contents within the passed proto FeatureTile and adds the feature data to the passed MapTile.
        /// </summary>
        /// <param name="mapTile">An initialized MapTile object to receive decoded feature data.</param>
        /// <param name="featureTile">The proto FeatureTile containing SVT data to decode.</param>
        /// <param name="projection">The projection used for coordinate translations.</param>
        public static void DecodeSvtIntoMapTile(
            MapTile mapTile, FeatureTile featureTile, Projection projection)
        {
            // Features whose layer matches none of the four kinds are silently ignored.
            foreach (var feature in featureTile.Features)
            {
                if (IsFactileLayerType(feature.Type, FeatureType.Water))
                {
                    DecodeWater(feature, mapTile);
                }
                else if (IsFactileLayerType(feature.Type, FeatureType.Region))
                {
                    DecodeRegion(feature, mapTile);
                }
                else if (IsFactileLayerType(feature.Type, FeatureType.Structure))
                {
                    DecodeStructure(feature, mapTile);
                }
                else if (IsFactileLayerType(feature.Type, FeatureType.Segment))
                {
                    DecodeSegment(feature, mapTile);
                }
            }
            Vector3 tileTranslation = CoordsUtil.FromTileCoordToVector3(
                mapTile.TileCoord,
                mapTile.TileCoord.Zoom,
                projection.MercatorScale,
                projection.FloatingOrigin);

            // All features are decoded in tile-local space first and then shifted together to the
            // tile's world position. Translating before decoding would leave the added features
            // unshifted.
            mapTile.TranslateOrigin(new Vector2(tileTranslation.x, tileTranslation.z));
        }


        private static void DecodeStructure (VectorTile.V1.Feature feature, MapTile mapTile)
        {
            if (feature.Geometry == null) return;
            // Geometry is tried in order of priority: extruded areas first, then flat areas, then
            // modeled volumes. Only the first non-empty kind is decoded.
            if (feature.Geometry.ExtrudedAreas != null && feature.Geometry.ExtrudedAreas.Count > 0)
            {
                DecodeExtrudedAreasStructure(feature, mapTile);
            }
            else if (feature.Geometry.Areas != null && feature.Geometry.Areas.Count > 0) {
                Decode2DStructure(feature, mapTile);
            }
            else if (feature.Geometry.ModeledVolumes != null && feature.Geometry.ModeledVolumes.Count > 0)
            {
                DecodeModeledStructure(feature, mapTile);
            }
        }

        private static void DecodeWater (VectorTile.V1.Feature feature, MapTile mapTile)
        {
            if (feature.Geometry == null) return;
            if (feature.Geometry.Areas != null && feature.Geometry.Areas.Count > 0)
            {
                var area = DecodeRegionishArea(feature, mapTile);
                var metadata = new WaterMetadata(feature.PlaceId, string.Empty);
                var water = new AreaWater(area, mapTile.TileCoord, metadata);
                mapTile.AreaWater.Add(water);
            }
            // A water feature can carry both areas and lines, and each becomes a separate water
            // object.
            if (feature.Geometry.Lines != null && feature.Geometry.Lines.Count > 0)
            {
                var lines = DecodeSegmentishLineGroup(feature, mapTile);
                var metadata = new WaterMetadata(feature.PlaceId, string.Empty);
                var water = new LineWater(lines, mapTile.TileCoord, metadata);
                mapTile.LineWater.Add(water);
            }
        }

        private static void DecodeRegion (VectorTile.V1.Feature feature, MapTile mapTile)
        {
            if (feature.Geometry == null) return;
            if (feature.Geometry.Areas == null || feature.Geometry.Areas.Count == 0) return;

            var area = DecodeRegionishArea(feature, mapTile);
            var metadata = new RegionMetadata(
                feature.PlaceId, feature.DisplayName, DecodeRegionUsageType(feature.Type));
            var region = new Region(area, mapTile.TileCoord, metadata);
            mapTile.Regions.Add(region);
        }

        private static Area DecodeRegionishArea(VectorTile.V1.Feature feature, MapTile mapTile)
        {
            if (feature.Geometry == null || feature.Geometry.Areas == null || feature.Geometry.Areas.Count == 0)
            {
                throw new ArgumentException("Feature cannot be empty");
            }
            Area[] areaList = new Area[feature.Geometry.Areas.Count];
            for (int i = 0; i < feature.Geometry.Areas.Count; i++)
            {
                areaList[i] =
                    DecodeAreaFromVectorTileArea(feature.Geometry.Areas[i], mapTile.TileScale, out bool _);
            }
            // Parts that cannot be decoded (fewer than three points, or an unknown type) are left out.
            areaList = Array.FindAll(areaList, part => part != null);
            // The z-order of the first polygon is applied to the whole combined area.
            int zOrder = feature.Geometry.Areas[0].ZOrder;
            return Area.CombineAreas(areaList, zOrder, true);
        }

        private static void DecodeSegment(VectorTile.V1.Feature feature, MapTile mapTile)
        {
            // Segments without geometry are skipped, like in the other decoders.
            if (feature.Geometry == null) return;
            var lines = feature.Geometry.Lines;
            if (lines == null || lines.Count == 0) return;
            var lineGroup = DecodeSegmentishLineGroup(feature, mapTile);
            var displayName = feature.DisplayName;
            var isPrivate = false;
            // Roads are public unless road info says otherwise.
            if (feature.SegmentInfo != null && feature.SegmentInfo.RoadInfo != null)
            {
                isPrivate = feature.SegmentInfo.RoadInfo.IsPrivate;
            }
            var metadata = new SegmentMetadata(
                feature.PlaceId, displayName, DecodeSegmentUsageType(feature.Type), isPrivate);
            var segment = new Feature.Segment(lineGroup, mapTile.TileCoord, metadata);
            mapTile.Segments.Add(segment);
        }

        private static LineGroup DecodeSegmentishLineGroup(VectorTile.V1.Feature feature, MapTile mapTile)
        {
            if (feature.Geometry == null || feature.Geometry.Lines == null || feature.Geometry.Lines.Count == 0)
            {
                throw new ArgumentException("Feature requires at least one polyline geometry", "feature");
            }
            var lines = feature.Geometry.Lines;
            Line[] lineArray = new Line[lines.Count];
            for (int i = 0; i < lines.Count; i++)
            {
                GlobalCoordinate[] polylinePoints = DecodeVector2OffsetsToGlobalCoordinates(
                    mapTile.TileCoord, lines[i].VertexOffsets);
                lineArray[i] = new Line(polylinePoints, lines[i].ZOrder);
                lineArray[i].RescaleCoordinates(mapTile.TileScale);
            }
            return new LineGroup(lineArray);
        }

        private static SegmentMetadata.UsageType DecodeSegmentUsageType(FeatureType type)
        {
            // The checks run from most specific to most general. Subtypes are tested before Road
            // so they are not classified as plain Road; moving Road earlier would hide them.
            if (IsFactileLayerType(type, FeatureType.LocalRoad))
            {
                return SegmentMetadata.UsageType.LocalRoad;
            }
            else if (IsFactileLayerType(type, FeatureType.ArterialRoad))
            {
                return SegmentMetadata.UsageType.ArterialRoad;
            }
            else if (IsFactileLayerType(type, FeatureType.ControlledAccessHighway))
            {
                return SegmentMetadata.UsageType.ControlledAccessHighway;
            }
            else if (IsFactileLayerType(type, FeatureType.Highway))
            {
                return SegmentMetadata.UsageType.Highway;
            }
            else if (IsFactileLayerType(type, FeatureType.Road))
            {
                return SegmentMetadata.UsageType.Road;
            }
            else if (IsFactileLayerType(type, FeatureType.Footpath))
            {
                return SegmentMetadata.UsageType.Footpath;
            }
            else if (IsFactileLayerType(type, FeatureType.Rail))
            {
                return SegmentMetadata.UsageType.Rail;
            }
            else if (IsFactileLayerType(type, FeatureType.Ferry))
            {
                return SegmentMetadata.UsageType.Ferry;
            }
            return SegmentMetadata.UsageType.Unspecified;
        }

        /// <summary>
        /// Populate mapTile.ExtrudedStructures with content from the given proto.
        /// </summary>
        /// <param name="feature">Proto-derived Feature object to decode.</param>
        /// <param name="mapTile">MapTile to receive the decoded ExtrudedStructure.</param>
        public static void Decode2DStructure(VectorTile.V1.Feature feature, MapTile mapTile)
        {
            RepeatedField<VectorTile.V1.Area> areas = feature.Geometry.Areas;
            if (areas == null || areas.Count == 0)
            {
                return;
            }

            bool overhangs = false;
            float tileScale = mapTile.TileScale;
            ExtrudedArea.Extrusion[] extrusions = new ExtrudedArea.Extrusion[areas.Count];
            int index = 0;
            foreach (VectorTile.V1.Area polygon in areas)
            {
                // As with extruded areas, the overhang flag reflects only the last polygon
                // decoded.
                Area area = DecodeAreaFromVectorTileArea(polygon, tileScale, out overhangs);
                if (area == null)
                {
                    return;
                }
                // Footprints with no height data get the default extrusion range and are built
                // uncapped.
                extrusions[index] = new ExtrudedArea.Extrusion(
                    area, DefaultMinZ * tileScale, DefaultMaxZ);
                index++;
            }

            var extrudedArea = new ExtrudedArea(extrusions, false, overhangs);
            var metadata = new StructureMetadata(
                feature.PlaceId, feature.DisplayName, DecodeStructureUsageType(feature.Type));
            var extrudedStructure = new ExtrudedStructure(extrudedArea, mapTile.TileCoord, metadata);
            mapTile.ExtrudedStructures.Add(extrudedStructure);
        }

        private static void DecodeExtrudedAreasStructure(VectorTile.V1.Feature feature, MapTile mapTile)
        {
            RepeatedField<VectorTile.V1.ExtrudedArea> areas = feature.Geometry.ExtrudedAreas;
            if (areas == null || areas.Count == 0)
            {
                return;
            }

            bool capped = true;
            bool overhangs = false;
            float tileScale = mapTile.TileScale;
            ExtrudedArea.Extrusion[] extrusions = new ExtrudedArea.Extrusion[areas.Count];

            for (int i = 0; i < areas.Count; i++)
            {
                VectorTile.V1.ExtrudedArea exarea = areas[i];
                // Only the last part's overhang flag survives the loop and reaches the
                // ExtrudedArea.
                Area polygon = DecodeAreaFromVectorTileArea(exarea.Area, tileScale, out overhangs);
                // One undecodable part abandons the whole structure, so nothing is added for this
                // feature.
                if (polygon == null)
                {
                    return;
                }
                // Heights arrive in raw tile units and are scaled like the horizontal coordinates.
                float floor = exarea.MinZ * PixelResolution * tileScale;
                float ceiling = exarea.MaxZ * PixelResolution * tileScale;
                // A near-zero height means no usable height was given. The part falls back to the
                // default range, and the whole structure is marked uncapped; one flat part is
                // enough to clear the flag.
                if (ceiling - floor < FlatThreshold)
                {
                    floor = DefaultMinZ * tileScale;
                    // DefaultMaxZ is used unscaled here, as in Decode2DStructure, while the floor
                    // is multiplied by the tile scale.
                    ceiling = DefaultMaxZ;
                    capped = false;
                }
                extrusions[i] = new ExtrudedArea.Extrusion(polygon, floor, ceiling);
            }

            var area = new ExtrudedArea(extrusions, capped, overhangs);

            var metadata = new StructureMetadata(
                feature.PlaceId, feature.DisplayName, DecodeStructureUsageType(feature.Type));

            var structure = new ExtrudedStructure(area, mapTile.TileCoord, metadata);
            mapTile.ExtrudedStructures.Add(structure);
        }

        private static void DecodeModeledStructure(VectorTile.V1.Feature feature, MapTile mapTile)
        {
            RepeatedField<VectorTile.V1.ModeledVolume> volumes = feature.Geometry.ModeledVolumes;
            if (volumes == null || volumes.Count == 0) return;
            float tileScale = mapTile.TileScale;
            foreach (var volume in volumes)
            {
                var vertices = DecodeVector3Offsets(volume.VertexOffsets, tileScale);
                var triangles = new List<int>();
                foreach (var strip in volume.Strips)
                {
                    // Strips with fewer than three indices are skipped rather than failing the
                    // whole volume.
                    int[] triangulatedStrip = TriangleStripFromVertexIndices(strip.VertexIndices);
                    if (triangulatedStrip == null) continue;
                    triangles.AddRange(triangulatedStrip);
                }
                // Modeled volumes carry no loop breaks, so an empty array is passed. Each volume
                // becomes its own structure, and all of them share the feature's metadata.
                var modeledVolume = new ModeledVolume(vertices, new int[0], triangles);
                var metadata = new StructureMetadata(
                    feature.PlaceId, feature.DisplayName, DecodeStructureUsageType(feature.Type));
                var modeledStructure = new ModeledStructure(modeledVolume, mapTile.TileCoord, metadata);
                mapTile.ModeledStructures.Add(modeledStructure);
            }
        }

        private static StructureMetadata.UsageType DecodeStructureUsageType(FeatureType type)
        {
            if (IsFactileLayerType(type, FeatureType.Bar))
            {
                return StructureMetadata.UsageType.Bar;
            }
            else if (IsFactileLayerType(type, FeatureType.Bank))
            {
                return StructureMetadata.UsageType.Bank;
            }
            else if (IsFactileLayerType(type, FeatureType.Lodging))
            {
                return StructureMetadata.UsageType.Lodging;
            }
            else if (IsFactileLayerType(type, FeatureType.Cafe))
            {
                return StructureMetadata.UsageType.Cafe;
            }
            else if (IsFactileLayerType(type, FeatureType.Restaurant))
            {
                return StructureMetadata.UsageType.Restaurant;
            }
            else if (IsFactileLayerType(type, FeatureType.EventVenue))
            {
                return StructureMetadata.UsageType.EventVenue;
            }
            else if (IsFactileLayerType(type, FeatureType.TouristDestination))
            {
                return StructureMetadata.UsageType.TouristDestination;
            }
            else if (IsFactileLayerType(type, FeatureType.Shopping))
            {
                return StructureMetadata.UsageType.Shopping;
            }
            else if (IsFactileLayerType(type, FeatureType.School))
            {
                return StructureMetadata.UsageType.School;
            }
            return StructureMetadata.UsageType.Unspecified;
        }

        private static RegionMetadata.UsageType DecodeRegionUsageType(FeatureType type)
        {
            if (IsFactileLayerType(type, FeatureType.Park))
            {
                return RegionMetadata.UsageType.Park;
            }
            else if (IsFactileLayerType(type, FeatureType.Beach))
            {
                return RegionMetadata.UsageType.Beach;
            }
            else if (IsFactileLayerType(type, FeatureType.Forest))
            {
                return RegionMetadata.UsageType.Forest;
            }
            return RegionMetadata.UsageType.Unspecified;
        }

        /// <summary>
        /// Parses a proto polygon as an Area.
        /// </summary>
        /// <param name="polygon">Proto-derived polygon structure.</param>
        /// <param name="tileScale">Used to scale the polygon vertices.</param>
        /// <param name="overhangs">Whether any part of the polygon lies outside the current tile.</param>
        /// <returns>An Area or null, if the area type is not recognized.</returns>
        public static Area DecodeAreaFromVectorTileArea(VectorTile.V1.Area polygon, float tileScale, out bool overhangs)
        {
            // Vertices are decoded with scale 1 and rescaled once at the end by
            // RescaleCoordinates, so the tile scale is never applied twice.
            Vector2[] points = DecodeVector2Offsets(polygon.VertexOffsets, 1f, out overhangs);

            Area decodedArea;
            switch (polygon.Type)
            {
                case VectorTile.V1.Area.Types.Type.TriangleFan:
                    decodedArea = BuildAreaFromTriangleFan(points);
                    break;

                case VectorTile.V1.Area.Types.Type.IndexedTriangles:
                    // Without external edge data every flag stays false. When edge data is
                    // present, all edges start out external and the listed internal ones are
                    // cleared; an InternalEdges index of points.Length or more throws.
                    bool[] externalEdges = new bool[points.Length];
                    if (polygon.HasExternalEdges)
                    {
                        for (int i = 0; i < externalEdges.Length; i++)
                        {
                            externalEdges[i] = true;
                        }
                        foreach (int edge in polygon.InternalEdges)
                        {
                            externalEdges[edge] = false;
                        }
                    }
                    decodedArea = BuildAreaFromIndexedTriangles(
                        points, polygon.LoopBreaks, polygon.TriangleIndices, externalEdges);
                    break;

                case VectorTile.V1.Area.Types.Type.TriangleStrip:
                    decodedArea = BuildAreaFromTriangleStrip(points, true);
                    break;

                // Unknown polygon types yield null, and both structure decoders then drop the
                // whole feature.
                default:
                    return null;
            }
            // BuildAreaFromTriangleFan and BuildAreaFromTriangleStrip return null for fewer than
            // three points, and that null is passed on to the caller.
            if (decodedArea == null)
            {
                return null;
            }
            decodedArea.RescaleCoordinates(tileScale);
            return decodedArea;
        }

        /// <summary>
        /// Build a triangle-fan-based area.
        /// </summary>
        /// <param name="vertices">Unordered vertices of the polygon, with the outside vertices
        /// ordered sequentially followed by any inner hole vertices.</param>
        /// <returns>A new Area object.</returns>
        public static Area BuildAreaFromTriangleFan(ICollection<Vector2> vertices)
        {
            if (vertices.Count < 3)
            {
                return null;
            }
            // The fan is anchored at vertex 0, and each triangle is emitted as (0, i+2, i+1). Five
            // vertices give three triangles: (0,2,1), (0,3,2), (0,4,3).
            int[] triangles = new int[(vertices.Count - 2) * 3];
            for (int i = 0; i < vertices.Count - 2; i++)
            {
                triangles[i * 3] = 0;
                triangles[(i * 3) + 1] = i + 2;
                triangles[(i * 3) + 2] = i + 1;
            }
            return new Area(vertices, new int[0], triangles, new bool[vertices.Count], 0, true);
        }

        /// <summary>
        /// Build an indexed-triangle-based area.
        /// </summary>
        /// <param name="vertices">All vertices required by this Area, including all holes.</param>
        /// <param name="breaks">A zero-terminated list of indexes, sorted least to greatest, defining
        /// the start each loop of hole vertices.</param>
        /// <param name="indices">A list of indices into the vertices buffer defining this Area's
        /// visible faces.</param>
        /// <returns>A new Area object.</returns>
        public static Area BuildAreaFromIndexedTriangles(
            ICollection<Vector2> vertices, ICollection<int> breaks, ICollection<int> indices,
            ICollection<bool> externalEdges)
        {
            return new Area(vertices, breaks, indices, externalEdges, 0, true);
        }

        /// <summary>
        /// Build a triangle-strip-based area, optionally reairranging the vertices to be "tri-fan friendly"
        /// </summary>
        /// <param name="vertices">All vertices required by this Area, including all holes.</param>
        /// <param name="reloop">True if the vertices should be rearranged to be "tri-fan friendly", false if not.</param>
        /// <returns>A new Area object.</returns>
        public static Area BuildAreaFromTriangleStrip(ICollection<Vector2> vertices, bool reloop)
        {
            if (vertices.Count < 3)
            {
                return null;
            }
            int[] triangles = new int[(vertices.Count - 2) * 3];

            /*
            Triangle strip structure example, with first 3 vertices being the basic repeating structure
            at this point in the strip (vertex indices omitted): 
             
            1top____3
             \____/\
             0bottom2\
            
            Triangle 1: 0, 1, 2
            Triangle 2: 3, 2, 1
             
            Then the remainder of the structure continues on it's way:
            1top____3___5
             \____/\____/
             0bottm2\2top4
              \_____\____/
              3t   4b   6

            Triangle 1, 0, 1, 2
            Triangle 2, 3, 2, 1
            Triangle 3, 2, 3, 4
            Triangle 4, 5, 4, 3
            Triangle 5, 4, 5, 6
             
            How then, to build a triangle strip that retains these properties? Let's trace it through step-wise, 
            using iteratorA for the "bottom" vertices, and -B for the "top" ones. For the first 3 vertices, 
            A then B then A again are assigned in order. The subsequent vertices are assigned such that the 
            earlier ones are reused each time: 3B gets uses assigned a 2A and 1B for its last 2, then 5B gets
            3B and 4A. Thus: A incrememnts after it's first use, while B increments with B assigned two
            sequential vertices - but the skipped vertex gets used immediately, and we get further pairs from
            a 2A 1B operation (A increments then) and then a 3B 4A operation (B increments then). IT's all
            rather neat and elegant, methinks. 
             */
            bool isEven = false;
            int bottom = 0;
            int top = 2;
            int lastTop = 1;
            int index = 0;
            // The loop walks a strip whose third index jumps ahead by two on odd steps. Five
            // vertices give (0,2,1) then (1,2,3) then (2,4,3), which is (n-2)*3 indices in all.
            while (index < triangles.Length)
            {
                triangles[index++] = bottom;
                triangles[index++] = top;
                triangles[index++] = lastTop;

                if (isEven)
                {
                    bottom = top;
                    top = lastTop + 1;
                }
                else
                {
                    bottom = lastTop;
                    lastTop += 2;
                }
                isEven = !isEven;
            }

            if (reloop)
            {
                ReloopTriangleStripVertices(vertices, triangles, out vertices, out triangles);
            }

            return new Area(vertices, new int[0], triangles, new bool[vertices.Count], 0, true);
        }

        /// <summary>
        /// Rearrange the vertices to be "tri-fan friendly".
        /// </summary>
        /// <param name="originalVertices">All vertices required by an Area in "natural" order.</param>
        /// <param name="originalTriangles">All triangles required by an Area in "incorrect" order.</param>
        /// <param name="vertices">An output parameter containing all vertices required by an Area 
        /// in triangle-fan friendly order.</param>
        /// <param name="triangles">An output parameter containing all triangles required by an Area 
        /// in correct order.</param>
        public static void ReloopTriangleStripVertices(ICollection<Vector2> originalVertices,
            int[] originalTriangles, out ICollection<Vector2> vertices, out int[] triangles)
        {
            /*
            We want to take a "natural" vertex order, e.g. the vertices of a polygon defining an area,
            and turn it into a structure that can be "strip-friendly". This requires that each "sequential"
            vertex is placed at a correctly-oriented "bottom" or "top" spot such that a winding set of 
            triangles can be built simply from an iterator alternating between 0/1 (bottom/top pair 1), 2/3
            (bottom/top pair 2)... etc. 
             
            For example, say we start with a complete polygon of vertices (ignore the holes in the middle here):
            0________1________2_______3
             \       |       |       /
              ------7      4-------
             /        \____/        \
            6__________5____________8
             
            In sequential order they are:
            0, 1, 2, 3, 4, 5, 6, 7, 8
             
            To be ready to build a triangle strip with, we need the above vertice relatively strip-ordered, or:
            0, 5, 1, 6, 2, 7, 3, 8, 4
             
            Note that: the even index vertexes move steadily from their starting "natural order" position all the
            way down to the bottom of the final sequence, then proceed back up; the odd vertices go all the way
            up then back down. Their order is "mirrored" at the 0th index, and the last index is added at the
            "midpoint" to fill in the gap left by using n-1 vertices in this way. We thus form a simple world 
            lookup table from "natural" (original) positions to strip-reordered vertex positions:
            
            (even) 0, 1, 2, 3, 4, 5, 6, 7, 8 => 0, 5, 1, 6, 2, 7, 3, 8, 4 (odd)
            
            Then all we need to do is build our tri-fan-friendly vertex list by looking through the original
            vertices and stratigically replacing each one with the correct "reordered" vertex, then generating
            a matching triangle list, and returning both as our result!
            */
            Vector2[] newVertices = new Vector2[originalVertices.Count];
            vertices = newVertices;
            triangles = new int[originalTriangles.Length];

            // Odd positions fill the front half in order, while even positions fill from the end
            // backwards. For 9 vertices, 0→8, 1→0, 2→7, 3→1, 4→6, and so on. Triangle indices are
            // remapped through this same table so they still name the same points.
            int[] vertMap = new int[originalVertices.Count];
            for (int i = 0; i < vertMap.Length; ++i)
            {
                int index;
                if ((i % 2) != 0)
                {
                    index = i / 2 ;
                }
                else
                {
                    index = newVertices.Length - i / 2 - 1;
                }
                vertMap[i] = index;
            }
            int origIndex = 0;
            foreach (Vector2 origVert in originalVertices)
            {
                newVertices[vertMap[origIndex] ] = origVert;
                origIndex++;
            }
            for (int i = 0; i < triangles.Length; ++i)
            {
                triangles[i] = vertMap[originalTriangles[i]];
            }
            vertices = newVertices;
        }

        /// <summary>
        /// Convert a set of sequentially-ordered vertex indices into the corresponding set of triangles
        /// they represent if used to build a triangle strip.
        /// </summary>
        /// <param name="indices">A list of indices into the vertices buffer defining this Area's
        /// visible faces.</param>
        /// <returns>An array of indices representing triangles based on sequentially considering the
        /// provided indices as building a triangle strip.</returns>
        public static int[] TriangleStripFromVertexIndices(IList<int> indices)
        {
            // A strip needs at least three indices to form a triangle; null tells the caller to
            // skip this strip.
            if (indices.Count < 3)
            {
                return null;
            }

            /*
            A triangle strip builds a strip of triangles whose order is significant. Pictorally:
             
            11_____13_____15
             /\    /\    /\
            /__\__/__\__/__\ 
            2k  2j 2i 2h 2g

            Each triangle's vertices form lines that marry with their neighbors, for example
            the following triangles are defined by their relevant vertices: 

            11, 12, 13
            13, 12, 14
            13, 14, 15
            15, 14, 16
            15, 16, 17
             
            ...and so on.
             
            The list of indices is arranged thusly: 
            indices[0] = 11
            indices[1] = 12
            indices[2] = 13
            indices[3] = 14
            indices[4] = 15
            indices[5] = 16
            indices[6] = 17
             
            ...and so on. So the actual building of triangles takes place pair-wise with three indices forming
            a single triangle: 
            
            for index in range(0,len(indices),step=2 )
            	     triangleA[indices[i ]], triangleA[indices[i + 1]], triangleA[indices[i + 2]]
            	     triangleA[indices[i + 1]], triangleA[indices[i + 2]], triangleA[indices[i + 3]]
             
            Note that the associated triangles all wind in the same direction, so LEGO brick triangles would
            not be a great idea for this strip, as allefectivly all of the triangles point the same direction,
            while building blocks often will use upwards-and downwards-pointing triangles in alternation, which
            would break the pairing required above and give you nonsense triangles from one criangle strip.
             */
            int triangleCount = indices.Count - 2;
            int[] triangles = new int[triangleCount * 3];
            bool invert = false;
            // Every other triangle swaps its last two indices so that all triangles in the strip
            // keep one winding. For indices 11..15 this gives (11,13,12), (12,13,14), (13,15,14).
            for (int i = 0; i < triangleCount; i++)
            {
                if (invert)
                {
                    triangles[i * 3] = indices[i];
                    triangles[(i * 3) + 1] = indices[i + 1];
                    triangles[(i * 3) + 2] = indices[i + 2];
                }
                else
                {
                    triangles[i * 3] = indices[i];
                    triangles[(i * 3) + 1] = indices[i + 2];
                    triangles[(i * 3) + 2] = indices[i + 1];
                }
                invert = !invert;
            }
            return triangles;
        }

        private static Vector2[] DecodeVector2Offsets(Vertex2DList vertexOffsets, float tileScale, out bool overhangs)
        {
            overhangs = false;
            var vertices = new Vector2[vertexOffsets.XOffsets.Count];
            Vector2 last = Vector2.zero;
            for (int i = 0; i < vertices.Length; ++i)
            {
                // Offsets are deltas from the previous vertex, so each position is the running
                // sum. Reordering or dropping an entry shifts every vertex after it.
                Vector2 position = new Vector2(vertexOffsets.XOffsets[i], vertexOffsets.YOffsets[i]) + last;
                // Positions are checked in raw tile units, before scaling. Anything outside 0 to
                // TileSize marks the polygon as overhanging the tile.
                if (position.x < 0 || position.x > TileSize || position.y < 0 || position.y > TileSize)
                {
                    overhangs = true;
                }
                // Y is flipped so tile rows grow downward while scene Y grows upward. With scale
                // 1, raw (0, 0) maps to (0, 256) and raw (4096, 4096) maps to (256, 0), because
                // 4096 * 0.0625 = 256.
                vertices[i] = new Vector2(
                    position.x * PixelResolution * tileScale, (TileSize * PixelResolution - position.y * PixelResolution) * tileScale);
                last = position;
            }
            return vertices;
        }

        /// <summary>
        /// Build an array of GlobalCoordinates from a list of offsets against a tile.
        /// </summary>
        /// <param name="tileCoord">The XY and Zoom location of this set of offsets.</param>
        /// <param name="vertexOffsets">Offsets from the tileCoord, in pixels.</param>
        /// <returns>A set of GlobalCoordinate structs representing each position, respectively.</returns>
        [Util.VisibleForTesting]
        public static GlobalCoordinate[] DecodeVector2OffsetsToGlobalCoordinates(
            TileCoord tileCoord, Vertex2DList vertexOffsets)
        {
            var vertices = new GlobalCoordinate[vertexOffsets.XOffsets.Count];
            Vector2Int last = Vector2Int.zero;
            for (int i = 0; i < vertices.Length; ++i)
            {
                // Integer accumulation keeps the running sum exact across long polylines. The
                // result is converted to a global coordinate without pixel scaling, and rescaled
                // later by the caller.
                Vector2Int position = new Vector2Int(vertexOffsets.XOffsets[i], vertexOffsets.YOffsets[i]) + last;
                vertices[i] = GlobalCoordinate.FromPointInTile(tileCoord, position, 1f);
                last = position;
            }
            return vertices;
        }

        private static Vector3[] DecodeVector3Offsets(Vertex3DList vertexOffsets, float tileScale)
        {
            var vertices = new Vector3[vertexOffsets.XOffsets.Count];
            Vector3 last = Vector3.zero;
            for (int i = 0; i < vertices.Length; ++i)
            {
                Vector3 position = new Vector3(
                        vertexOffsets.XOffsets[i],
                        vertexOffsets.YOffsets[i],
                        vertexOffsets.ZOffsets[i]) + last;
                // Raw Z becomes scene Y and the flipped raw Y becomes scene Z, which turns the
                // tile's up axis into the engine's up axis. Heights are scaled by the same factor
                // as X and Y.
                vertices[i] = new Vector3(
                    position.x * PixelResolution * tileScale,
                    position.z * PixelResolution * tileScale,
                    (TileSize * PixelResolution - position.y * PixelResolution) * tileScale);
                last = position;
            }
            return vertices;
        }

        /// <summary>
        /// Determines whether a full FeatureType belongs to a specific layer type.  For
        /// example the full FeatureType of Bar would belong to the Structure FeatureType
        /// </summary>
        /// <param name="featureType">The full FeatureType to check.</param>
        /// <param name="layerType">The layer FeatureType to look for in the MSB.</param>
        /// <returns>True when featureType is a member of layerType, otherwise false.</returns>
        public static bool IsFactileLayerType(FeatureType featureType, FeatureType layerType)
        {
            int currentType = (int)layerType;
            int typeToCheck = (int)featureType;
            // Shifts the full type right one hex digit at a time until it is no longer above the
            // layer value, so a type whose leading digits equal the layer's value belongs to it. A
            // featureType equal to layerType matches at once; a type below layerType never
            // matches.
            while (typeToCheck > currentType)
            {
                typeToCheck >>= 4;
            }

            return typeToCheck == currentType;
        }
    }
}
