// Replaces the map servers: builds the feature and terrain tiles for a request from the input
// file, as FeatureTileDecoder and TerrainTileDecoder read them back.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Google.Maps.VectorTile.V1;

namespace MapServer
{
    internal sealed class TileEncoder
    {
        private readonly MapInput Input;
        private readonly string VersionId;

        public TileEncoder(MapInput input, string versionId)
        {
            Input = input;
            VersionId = versionId;
        }

        /// <summary>
        /// The features of the input that meet the tile, with the request's options applied. A
        /// client already holding this version gets STATUS_OK_DATA_UNCHANGED and no features.
        /// </summary>
        public FeatureTile FeatureTile(TileGeometry tile, NameValueCollection query)
        {
            var featureTile = new FeatureTile
            {
                Coordinates = new TileCoordinates { X = tile.X, Y = tile.Y, Zoom = tile.Zoom },
                VersionId = VersionId
            };
            if (query["clientTileVersionId"] == VersionId)
            {
                featureTile.Status = Google.Maps.VectorTile.V1.FeatureTile.Types.Status.OkDataUnchanged;
                return featureTile;
            }

            string language = query["languageCode"];
            string region = query["regionCode"];
            bool modeledVolumes = query["enableModeledVolumes"] == "1";
            bool political = query["enablePoliticalFeatures"] == "1";
            bool privateRoads = query["enablePrivateRoads"] == "1";
            var features = featureTile.Features;

            foreach (MapFeature f in Input.Buildings)
            {
                if (Shown(f, region) && tile.HoldsCentreOf(f.Points))
                {
                    features.Add(Extruded(f, tile, language));
                }
            }
            foreach (MapFeature f in Input.ModeledStructures)
            {
                if (!Shown(f, region) || !tile.HoldsCentreOf(f.Points)) continue;
                if (!modeledVolumes)
                {
                    features.Add(Extruded(f, tile, language));
                    continue;
                }
                var geometry = new Geometry();
                geometry.ModeledVolumes.Add(tile.Model(f.Vertices, f.Strips));
                features.Add(NewFeature(f, TypeOf(f, FeatureType.Structure), geometry, language));
            }
            foreach (MapFeature f in Input.Regions)
            {
                FeatureType type = TypeOf(f, FeatureType.Region);
                if (!political && IsLayer(type, FeatureType.Political)) continue;
                AddArea(features, f, type, tile, language, region);
            }
            foreach (MapFeature f in Input.AreaWater)
            {
                AddArea(features, f, FeatureType.Water, tile, language, region);
            }
            foreach (MapFeature f in Input.LineWater)
            {
                AddLines(features, f, FeatureType.Water, tile, language, region);
            }
            foreach (MapFeature f in Input.Roads)
            {
                if (f.Private && !privateRoads) continue;
                Feature road = AddLines(features, f, TypeOf(f, FeatureType.Road), tile, language, region);
                if (road != null)
                {
                    road.SegmentInfo = new SegmentInfo { RoadInfo = new RoadInfo { IsPrivate = f.Private } };
                }
            }

            if (features.Count > 0)
            {
                foreach (string provider in Input.Providers)
                {
                    featureTile.Providers.Add(new ProviderInfo { Description = provider });
                }
            }
            return featureTile;
        }

        /// <summary>
        /// A grid of (cells + 1) x (cells + 1) heights over the tile, edges included so that
        /// neighbouring tiles agree: rows from the north edge, each from the west, every height a
        /// difference from the one before (the first from 0), in units of the altitude precision.
        /// </summary>
        public TerrainTile TerrainTile(TileGeometry tile, NameValueCollection query)
        {
            int cells = int.TryParse(query["maxElevationResolutionCells"], out int c) && c > 0 ? c : 32;
            int precision = int.TryParse(query["altitudePrecisionCentimeters"], out int cm) && cm > 0 ? cm : 1;
            var grid = new TerrainTile.Types.FirstDerivativeElevationGrid { AltitudeMultiplier = precision / 100f };
            long last = 0;
            for (int row = 0; row <= cells; row++)
            {
                var diffs = new TerrainTile.Types.FirstDerivativeElevationGrid.Types.Row();
                for (int column = 0; column <= cells; column++)
                {
                    var (lat, lng) = TileGeometry.FromUnits(
                        (tile.X + (double)column / cells) * TileGeometry.Extent,
                        (tile.Y + (double)row / cells) * TileGeometry.Extent, tile.Zoom);
                    double metres = Input.Elevation == null ? 0 : Input.Elevation.At(lat, lng);
                    long altitude = (long)Math.Round(metres * 100 / precision);
                    diffs.AltitudeDiffs.Add((int)(altitude - last));
                    last = altitude;
                }
                grid.Rows.Add(diffs);
            }
            return new TerrainTile { FirstDerivative = grid };
        }

        private static Feature Extruded(MapFeature f, TileGeometry tile, string language)
        {
            double unitsPerMetre = tile.UnitsPerMetre(f.Points);
            var geometry = new Geometry();
            geometry.ExtrudedAreas.Add(new ExtrudedArea
            {
                Area = tile.WholeArea(f.Points, f.ZOrder),
                MinZ = (int)Math.Round(f.BaseHeight * unitsPerMetre),
                MaxZ = (int)Math.Round(f.Height * unitsPerMetre)
            });
            return NewFeature(f, TypeOf(f, FeatureType.Structure), geometry, language);
        }

        private static void AddArea(
            IList<Feature> features, MapFeature f, FeatureType type, TileGeometry tile, string language, string region)
        {
            Area area = Shown(f, region) ? tile.ClippedArea(f.Points, f.ZOrder) : null;
            if (area == null) return;
            var geometry = new Geometry();
            geometry.Areas.Add(area);
            features.Add(NewFeature(f, type, geometry, language));
        }

        private static Feature AddLines(
            IList<Feature> features, MapFeature f, FeatureType type, TileGeometry tile, string language, string region)
        {
            List<Line> lines = Shown(f, region) ? tile.ClippedLines(f.Points, f.ZOrder) : new List<Line>();
            if (lines.Count == 0) return null;
            var geometry = new Geometry();
            geometry.Lines.Add(lines);
            Feature feature = NewFeature(f, type, geometry, language);
            features.Add(feature);
            return feature;
        }

        private static Feature NewFeature(MapFeature f, FeatureType type, Geometry geometry, string language)
        {
            return new Feature
            {
                PlaceId = f.PlaceId ?? "",
                Type = type,
                Geometry = geometry,
                DisplayName = f.NameIn(language)
            };
        }

        /// <summary>Features limited to some region codes are sent only for those.</summary>
        private static bool Shown(MapFeature f, string region)
        {
            return f.RegionCodes == null || f.RegionCodes.Exists(
                r => String.Equals(r, region, StringComparison.OrdinalIgnoreCase));
        }

        private static FeatureType TypeOf(MapFeature f, FeatureType fallback)
        {
            return f.Type == null ? fallback : Enum.Parse<FeatureType>(f.Type, true);
        }

        /// <summary>
        /// Whether a type belongs to a layer: the layer's value is the type's leading hex digits.
        /// </summary>
        private static bool IsLayer(FeatureType type, FeatureType layer)
        {
            int value = (int)type;
            while (value > (int)layer) value >>= 4;
            return value == (int)layer;
        }
    }
}
