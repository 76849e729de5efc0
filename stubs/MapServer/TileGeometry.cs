// Replaces the map servers: lat/lng to tile-local units, and the clipping and triangulation of
// features to a tile.
using System;
using System.Collections.Generic;
using Google.Maps.VectorTile.V1;

namespace MapServer
{
    /// <summary>
    /// One tile's frame. Its local units run 0..4096 from its west edge eastward (x) and from its
    /// north edge southward (y), as FeatureTileDecoder reads them; heights are in the same units.
    /// </summary>
    internal sealed class TileGeometry
    {
        public const int Extent = 4096;
        private const double EarthCircumference = 6378137 * 2 * Math.PI;

        public readonly int X, Y, Zoom;

        public TileGeometry(int x, int y, int zoom)
        {
            X = x;
            Y = y;
            Zoom = zoom;
        }

        /// <summary>Position in units of the whole zoom level: tile (x, y) spans x*4096..(x+1)*4096.</summary>
        public static (double X, double Y) ToUnits(double lat, double lng, int zoom)
        {
            double size = (double)Extent * (1L << zoom);
            double sinLat = Math.Sin(lat * Math.PI / 180);
            return ((lng + 180) / 360 * size,
                (0.5 - Math.Log((1 + sinLat) / (1 - sinLat)) / (4 * Math.PI)) * size);
        }

        public static (double Lat, double Lng) FromUnits(double x, double y, int zoom)
        {
            double size = (double)Extent * (1L << zoom);
            double lat = Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y / size))) * 180 / Math.PI;
            return (lat, x / size * 360 - 180);
        }

        /// <summary>Whether the tile holds the centre of the points' bounding box.</summary>
        public bool HoldsCentreOf(double[][] points)
        {
            double minLat = double.MaxValue, maxLat = double.MinValue, minLng = double.MaxValue, maxLng = double.MinValue;
            foreach (double[] p in points)
            {
                minLat = Math.Min(minLat, p[0]);
                maxLat = Math.Max(maxLat, p[0]);
                minLng = Math.Min(minLng, p[1]);
                maxLng = Math.Max(maxLng, p[1]);
            }
            var (x, y) = ToUnits((minLat + maxLat) / 2, (minLng + maxLng) / 2, Zoom);
            return (int)Math.Floor(x / Extent) == X && (int)Math.Floor(y / Extent) == Y;
        }

        /// <summary>Local units per metre of height at the points' latitude.</summary>
        public double UnitsPerMetre(double[][] points)
        {
            return Extent * (double)(1L << Zoom) / (EarthCircumference * Math.Cos(points[0][0] * Math.PI / 180));
        }

        /// <summary>Local position of a point, rounded so that neighbouring tiles share it exactly.</summary>
        private (int X, int Y) Local((double X, double Y) units)
        {
            return ((int)(Math.Round(units.X) - (long)X * Extent), (int)(Math.Round(units.Y) - (long)Y * Extent));
        }

        private List<(double X, double Y)> ToUnits(double[][] points)
        {
            var units = new List<(double X, double Y)>();
            foreach (double[] p in points)
            {
                units.Add(ToUnits(p[0], p[1], Zoom));
            }
            return units;
        }

        /// <summary>
        /// The polygon unclipped (for buildings, which may overhang the tile), or null for fewer
        /// than three distinct points.
        /// </summary>
        public Area WholeArea(double[][] points, int zOrder)
        {
            var local = new List<(int X, int Y)>();
            foreach (var u in ToUnits(points))
            {
                local.Add(Local(u));
            }
            return ToArea(local, zOrder);
        }

        /// <summary>
        /// The polygon cut to the tile (Sutherland-Hodgman), or null if nothing of it is left. Edges
        /// along the tile's edge are marked internal: they are cuts, not the feature's outline.
        /// </summary>
        public Area ClippedArea(double[][] points, int zOrder)
        {
            double x0 = (double)X * Extent, y0 = (double)Y * Extent, x1 = x0 + Extent, y1 = y0 + Extent;
            List<(double X, double Y)> polygon = ToUnits(points);
            polygon = Clip(polygon, p => p.X >= x0, (a, b) => Cut(a, b, (x0 - a.X) / (b.X - a.X)));
            polygon = Clip(polygon, p => p.X <= x1, (a, b) => Cut(a, b, (x1 - a.X) / (b.X - a.X)));
            polygon = Clip(polygon, p => p.Y >= y0, (a, b) => Cut(a, b, (y0 - a.Y) / (b.Y - a.Y)));
            polygon = Clip(polygon, p => p.Y <= y1, (a, b) => Cut(a, b, (y1 - a.Y) / (b.Y - a.Y)));
            var local = new List<(int X, int Y)>();
            foreach (var u in polygon)
            {
                local.Add(Local(u));
            }
            return ToArea(local, zOrder);
        }

        private static (double X, double Y) Cut((double X, double Y) a, (double X, double Y) b, double t)
        {
            return (a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t);
        }

        private static List<(double X, double Y)> Clip(List<(double X, double Y)> polygon,
            Func<(double X, double Y), bool> inside,
            Func<(double X, double Y), (double X, double Y), (double X, double Y)> cut)
        {
            var result = new List<(double X, double Y)>();
            for (int i = 0; i < polygon.Count; i++)
            {
                var a = polygon[(i + polygon.Count - 1) % polygon.Count];
                var b = polygon[i];
                if (inside(b))
                {
                    if (!inside(a)) result.Add(cut(a, b));
                    result.Add(b);
                }
                else if (inside(a))
                {
                    result.Add(cut(a, b));
                }
            }
            return result;
        }

        /// <summary>
        /// The polyline cut to the tile (Liang-Barsky per segment): one piece per stretch inside.
        /// </summary>
        public List<Line> ClippedLines(double[][] points, int zOrder)
        {
            double x0 = (double)X * Extent, y0 = (double)Y * Extent;
            List<(double X, double Y)> units = ToUnits(points);
            var pieces = new List<List<(int X, int Y)>>();
            List<(int X, int Y)> piece = null;
            for (int i = 1; i < units.Count; i++)
            {
                var a = units[i - 1];
                var b = units[i];
                double t0 = 0, t1 = 1;
                if (!Narrow(a.X - b.X, a.X - x0, ref t0, ref t1) || !Narrow(b.X - a.X, x0 + Extent - a.X, ref t0, ref t1)
                    || !Narrow(a.Y - b.Y, a.Y - y0, ref t0, ref t1) || !Narrow(b.Y - a.Y, y0 + Extent - a.Y, ref t0, ref t1))
                {
                    piece = null;
                    continue;
                }
                if (piece == null || t0 > 0)
                {
                    piece = new List<(int X, int Y)> { Local(Cut(a, b, t0)) };
                    pieces.Add(piece);
                }
                piece.Add(Local(Cut(a, b, t1)));
                if (t1 < 1) piece = null;
            }
            var lines = new List<Line>();
            foreach (var p in pieces)
            {
                if (p.Count > 1) lines.Add(new Line { VertexOffsets = Offsets(p), ZOrder = zOrder });
            }
            return lines;
        }

        /// <summary>One boundary of Liang-Barsky: the part of the segment on the inner side.</summary>
        private static bool Narrow(double p, double q, ref double t0, ref double t1)
        {
            if (p == 0) return q >= 0;
            double t = q / p;
            if (p < 0) t0 = Math.Max(t0, t);
            else t1 = Math.Min(t1, t);
            return t0 <= t1;
        }

        /// <summary>
        /// The model's vertices in local units, each height above the ground in the same units.
        /// </summary>
        public ModeledVolume Model(double[][] vertices, int[][] strips)
        {
            double unitsPerMetre = UnitsPerMetre(vertices);
            var offsets = new Vertex3DList();
            int lastX = 0, lastY = 0, lastZ = 0;
            foreach (double[] v in vertices)
            {
                var (x, y) = Local(ToUnits(v[0], v[1], Zoom));
                int z = (int)Math.Round(v[2] * unitsPerMetre);
                offsets.XOffsets.Add(x - lastX);
                offsets.YOffsets.Add(y - lastY);
                offsets.ZOffsets.Add(z - lastZ);
                (lastX, lastY, lastZ) = (x, y, z);
            }
            var volume = new ModeledVolume { VertexOffsets = offsets };
            foreach (int[] strip in strips)
            {
                var triangleStrip = new ModeledVolume.Types.TriangleStrip();
                triangleStrip.VertexIndices.Add(strip);
                volume.Strips.Add(triangleStrip);
            }
            return volume;
        }

        /// <summary>Each vertex as the difference from the one before, the first from (0, 0).</summary>
        private static Vertex2DList Offsets(List<(int X, int Y)> points)
        {
            var offsets = new Vertex2DList();
            int lastX = 0, lastY = 0;
            foreach (var p in points)
            {
                offsets.XOffsets.Add(p.X - lastX);
                offsets.YOffsets.Add(p.Y - lastY);
                (lastX, lastY) = p;
            }
            return offsets;
        }

        /// <summary>
        /// An indexed-triangles area of one loop: the ear-clipped triangulation, and the edges
        /// lying on the tile's edge listed as internal.
        /// </summary>
        private static Area ToArea(List<(int X, int Y)> loop, int zOrder)
        {
            var points = new List<(int X, int Y)>();
            foreach (var p in loop)
            {
                if (points.Count == 0 || points[points.Count - 1] != p) points.Add(p);
            }
            while (points.Count > 1 && points[0] == points[points.Count - 1]) points.RemoveAt(points.Count - 1);
            if (points.Count < 3) return null;

            var area = new Area
            {
                VertexOffsets = Offsets(points),
                Type = Area.Types.Type.IndexedTriangles,
                ZOrder = zOrder,
                HasExternalEdges = true
            };
            area.TriangleIndices.Add(Triangulate(points));
            for (int i = 0; i < points.Count; i++)
            {
                var a = points[i];
                var b = points[(i + 1) % points.Count];
                if ((a.X == b.X && (a.X == 0 || a.X == Extent)) || (a.Y == b.Y && (a.Y == 0 || a.Y == Extent)))
                {
                    area.InternalEdges.Add(i);
                }
            }
            return area;
        }

        /// <summary>Ear clipping of a simple polygon, in either winding.</summary>
        private static List<int> Triangulate(List<(int X, int Y)> p)
        {
            double winding = 0;
            for (int i = 0; i < p.Count; i++)
            {
                var a = p[i];
                var b = p[(i + 1) % p.Count];
                winding += (double)a.X * b.Y - (double)b.X * a.Y;
            }
            var remaining = new List<int>();
            for (int i = 0; i < p.Count; i++) remaining.Add(i);
            var triangles = new List<int>();
            while (remaining.Count > 3)
            {
                int ear = -1;
                for (int i = 0; i < remaining.Count && ear < 0; i++)
                {
                    int a = remaining[(i + remaining.Count - 1) % remaining.Count], b = remaining[i], c = remaining[(i + 1) % remaining.Count];
                    if (Cross(p[a], p[b], p[c]) * winding <= 0) continue;
                    bool empty = true;
                    foreach (int j in remaining)
                    {
                        if (j != a && j != b && j != c && Cross(p[a], p[b], p[j]) * winding >= 0
                            && Cross(p[b], p[c], p[j]) * winding >= 0 && Cross(p[c], p[a], p[j]) * winding >= 0)
                        {
                            empty = false;
                            break;
                        }
                    }
                    if (empty) ear = i;
                }
                // Only collinear corners are left: cut off the first one.
                if (ear < 0) ear = 0;
                triangles.Add(remaining[(ear + remaining.Count - 1) % remaining.Count]);
                triangles.Add(remaining[ear]);
                triangles.Add(remaining[(ear + 1) % remaining.Count]);
                remaining.RemoveAt(ear);
            }
            triangles.AddRange(remaining);
            return triangles;
        }

        private static double Cross((int X, int Y) a, (int X, int Y) b, (int X, int Y) c)
        {
            return (double)(b.X - a.X) * (c.Y - a.Y) - (double)(b.Y - a.Y) * (c.X - a.X);
        }
    }
}
