// Replaces the map servers: the input file of map features, in lat/lng, that every answer is
// computed from.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace MapServer
{
    /// <summary>
    /// The input file: map features in lat/lng and an elevation grid.
    /// </summary>
    internal sealed class MapInput
    {
        /// <summary>Data providers named in every tile that holds features.</summary>
        public List<string> Providers { get; set; } = new List<string>();

        /// <summary>Footprint (points) and height; sent whole in the tile holding their centre.</summary>
        public List<MapFeature> Buildings { get; set; } = new List<MapFeature>();

        /// <summary>A model (vertices, strips) with the footprint and height sent when models are off.</summary>
        public List<MapFeature> ModeledStructures { get; set; } = new List<MapFeature>();

        /// <summary>Polygons of a region type: Park, Forest, Beach, or political ones.</summary>
        public List<MapFeature> Regions { get; set; } = new List<MapFeature>();

        public List<MapFeature> AreaWater { get; set; } = new List<MapFeature>();

        public List<MapFeature> LineWater { get; set; } = new List<MapFeature>();

        /// <summary>Polylines of a segment type (Road, LocalRoad, Highway...), maybe private.</summary>
        public List<MapFeature> Roads { get; set; } = new List<MapFeature>();

        public ElevationGrid Elevation { get; set; }

        public static MapInput Parse(byte[] json)
        {
            return JsonSerializer.Deserialize<MapInput>(
                json, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }
    }

    /// <summary>
    /// One map feature. Points are [lat, lng]: a polygon (not closed) or a polyline.
    /// </summary>
    internal sealed class MapFeature
    {
        public string PlaceId { get; set; }
        public string Name { get; set; }

        /// <summary>Names by language code, sent instead of Name for that language.</summary>
        public Dictionary<string, string> Names { get; set; }

        /// <summary>A FeatureType name (e.g. Cafe, Park, LocalRoad); each list has a default.</summary>
        public string Type { get; set; }

        /// <summary>When given, the feature is sent only for these region codes.</summary>
        public List<string> RegionCodes { get; set; }

        public double[][] Points { get; set; }

        /// <summary>Building top and bottom, in metres above the ground.</summary>
        public double Height { get; set; }
        public double BaseHeight { get; set; }

        /// <summary>Model vertices [lat, lng, metres] and triangle strips of indices into them.</summary>
        public double[][] Vertices { get; set; }
        public int[][] Strips { get; set; }

        public bool Private { get; set; }
        public int ZOrder { get; set; }

        public string NameIn(string languageCode)
        {
            if (Names != null && !String.IsNullOrEmpty(languageCode)
                && (Names.TryGetValue(languageCode, out string name)
                    || Names.TryGetValue(languageCode.Split('-')[0], out name)))
            {
                return name;
            }
            return Name ?? "";
        }
    }

    /// <summary>
    /// Heights in metres on a lat/lng grid of at least 2 x 2 points: rows from North to South, each
    /// row from West to East.
    /// </summary>
    internal sealed class ElevationGrid
    {
        public double North { get; set; }
        public double South { get; set; }
        public double West { get; set; }
        public double East { get; set; }
        public double[][] Heights { get; set; }

        /// <summary>
        /// The height at a point, bilinear between the grid's points; outside the grid, that of
        /// its nearest edge.
        /// </summary>
        public double At(double lat, double lng)
        {
            double row = Math.Clamp((North - lat) / (North - South), 0, 1) * (Heights.Length - 1);
            double column = Math.Clamp((lng - West) / (East - West), 0, 1) * (Heights[0].Length - 1);
            int r = Math.Min((int)row, Heights.Length - 2);
            int c = Math.Min((int)column, Heights[0].Length - 2);
            double fr = row - r, fc = column - c;
            return (Heights[r][c] * (1 - fc) + Heights[r][c + 1] * fc) * (1 - fr)
                + (Heights[r + 1][c] * (1 - fc) + Heights[r + 1][c + 1] * fc) * fr;
        }
    }
}
