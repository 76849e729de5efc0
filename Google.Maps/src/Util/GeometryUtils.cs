using System.Collections.Generic;
using UnityEngine;

namespace Google.Maps.Util
{
    /// <summary>
    /// Geometry of integer rectangles, line segments and polylines.
    /// </summary>
    /// <remarks>
    /// Integer rectangles have inclusive bounds: xMax and yMax are the last cells inside, so a
    /// point is a rectangle of width and height 0 (the RectQuadTree convention).
    /// </remarks>
    internal static class GeometryUtils
    {
        /// <summary>
        /// The rectangle from (xMin, yMin) to (xMax, yMax), bounds included. The full int range
        /// works too: the width wraps around, and xMin + width gives xMax back.
        /// </summary>
        public static RectInt MinMaxRect(int xMin, int yMin, int xMax, int yMax)
        {
            return new RectInt(xMin, yMin, unchecked(xMax - xMin), unchecked(yMax - yMin));
        }

        /// <summary>
        /// The rectangle holding just the given point.
        /// </summary>
        public static RectInt RectFromPoint(this Vector2Int point)
        {
            return MinMaxRect(point.x, point.y, point.x, point.y);
        }

        /// <summary>
        /// Whether the two rectangles share a cell, edges included.
        /// </summary>
        public static bool Overlaps(RectInt a, RectInt b)
        {
            return a.xMin <= b.xMax && b.xMin <= a.xMax && a.yMin <= b.yMax && b.yMin <= a.yMax;
        }

        /// <summary>
        /// Finds where segment a1-a2 crosses segment b1-b2, ends included. aInterp is the position
        /// of the crossing along a, from 0 at a1 to 1 at a2. Parallel segments have no crossing.
        /// </summary>
        public static bool FindLineSegmentIntersection(
            Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2, out Vector2 intersection,
            out float aInterp)
        {
            Vector2 a = a2 - a1;
            Vector2 b = b2 - b1;
            float denominator = (a.x * b.y) - (a.y * b.x);
            intersection = Vector2.zero;
            aInterp = 0;
            if (denominator == 0)
            {
                return false;
            }
            Vector2 ab = b1 - a1;
            float t = ((ab.x * b.y) - (ab.y * b.x)) / denominator;
            float u = ((ab.x * a.y) - (ab.y * a.x)) / denominator;
            if (t < 0 || t > 1 || u < 0 || u > 1)
            {
                return false;
            }
            aInterp = t;
            intersection = a1 + (t * a);
            return true;
        }

        /// <summary>
        /// <see cref="FindLineSegmentIntersection"/> for segments in the x-z plane. The crossing
        /// takes its height from segment a.
        /// </summary>
        public static bool FindLineSegmentIntersectionXZ(
            Vector3 a1, Vector3 a2, Vector3 b1, Vector3 b2, out Vector3 intersection)
        {
            bool found = FindLineSegmentIntersection(
                new Vector2(a1.x, a1.z), new Vector2(a2.x, a2.z), new Vector2(b1.x, b1.z),
                new Vector2(b2.x, b2.z), out Vector2 _, out float t);
            intersection = found ? Vector3.Lerp(a1, a2, t) : Vector3.zero;
            return found;
        }

        /// <summary>
        /// The length of the polyline.
        /// </summary>
        public static float GetLength(IList<Vector3> line)
        {
            float length = 0;
            for (int i = 1; i < line.Count; i++)
            {
                length += Vector3.Distance(line[i - 1], line[i]);
            }
            return length;
        }

        /// <summary>
        /// The point at the given distance along the polyline, clamped to its ends.
        /// </summary>
        public static Vector3 GetPointAlongLine(this IList<Vector3> line, float distance)
        {
            for (int i = 1; i < line.Count; i++)
            {
                float segmentLength = Vector3.Distance(line[i - 1], line[i]);
                if (distance <= segmentLength)
                {
                    return segmentLength > 0
                        ? Vector3.Lerp(line[i - 1], line[i], Mathf.Max(0, distance) / segmentLength)
                        : line[i - 1];
                }
                distance -= segmentLength;
            }
            return line[line.Count - 1];
        }

        /// <summary>
        /// The point of the polyline closest to the given point; distanceAlongLine is how far
        /// along the polyline it lies.
        /// </summary>
        public static Vector3 GetClosestPointOnLine(
            this IList<Vector3> line, Vector3 point, out float distanceAlongLine)
        {
            Vector3 closest = line[0];
            float closestSqrDistance = (point - closest).sqrMagnitude;
            distanceAlongLine = 0;
            float distanceSoFar = 0;
            for (int i = 1; i < line.Count; i++)
            {
                Vector3 segment = line[i] - line[i - 1];
                float segmentLength = segment.magnitude;
                float along = segmentLength > 0
                    ? Mathf.Clamp(Vector3.Dot(point - line[i - 1], segment) / segmentLength, 0, segmentLength)
                    : 0;
                Vector3 candidate = segmentLength > 0
                    ? line[i - 1] + (segment * (along / segmentLength))
                    : line[i - 1];
                float sqrDistance = (point - candidate).sqrMagnitude;
                if (sqrDistance < closestSqrDistance)
                {
                    closest = candidate;
                    closestSqrDistance = sqrDistance;
                    distanceAlongLine = distanceSoFar + along;
                }
                distanceSoFar += segmentLength;
            }
            return closest;
        }

        /// <summary>
        /// The part of the polyline from distance start to distance start + length along it
        /// (clamped to its ends), with points added at both cuts.
        /// </summary>
        public static List<Vector3> SliceLine(IList<Vector3> line, float length, float start)
        {
            float end = start + length;
            var slice = new List<Vector3> { GetPointAlongLine(line, start) };
            float distanceSoFar = 0;
            for (int i = 1; i < line.Count - 1; i++)
            {
                distanceSoFar += Vector3.Distance(line[i - 1], line[i]);
                if (distanceSoFar > start && distanceSoFar < end)
                {
                    slice.Add(line[i]);
                }
            }
            slice.Add(GetPointAlongLine(line, end));
            return slice;
        }
    }
}
