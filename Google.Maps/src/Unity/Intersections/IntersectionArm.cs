using System.Collections.Generic;
using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps.Unity.Intersections {
  /// <summary>
  /// One road leaving an intersection, as a polyline from the intersection's root node.
  /// </summary>
  public sealed class IntersectionArm {
    /// <summary>
    /// Set by a WillCreate listener to leave this arm out of the intersection mesh.
    /// </summary>
    public bool Cancel;

    /// <summary>
    /// Set by a WillCreate listener to draw this arm with its own material instead of the style's
    /// intersection material.
    /// </summary>
    public Material Material;

    /// <summary>
    /// The root node's edge this arm leaves by.
    /// </summary>
    internal readonly RoadLatticeEdge StartEdge;

    /// <summary>
    /// The arm's points relative to the root node, starting at the root.
    /// </summary>
    internal readonly List<Vector3> Polyline;

    /// <summary>
    /// True when the arm ends at another intersection (or back at its own root) rather than at a
    /// dead end.
    /// </summary>
    internal readonly bool PolylineJoinsIntersections;

    /// <summary>
    /// For a road that leaves and comes back to the same root, the arm running the other way
    /// along it; otherwise null.
    /// </summary>
    internal IntersectionArm Inverse;

    internal IntersectionArm(
        RoadLatticeEdge startEdge, List<Vector3> polyline, bool polylineJoinsIntersections) {
      StartEdge = startEdge;
      Polyline = polyline;
      PolylineJoinsIntersections = polylineJoinsIntersections;
    }

    /// <summary>
    /// An arm is two-way when it joins two intersections that are closer than the join length,
    /// so the meshes of both ends meet along it.
    /// </summary>
    internal bool IsTwoWay(float joinLength) {
      return PolylineJoinsIntersections && GeometryUtils.GetLength(Polyline) < joinLength;
    }
  }
}
