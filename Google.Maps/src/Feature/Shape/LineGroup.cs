using System.Collections.Generic;
using Google.Maps.Coord;
using Google.Maps.Util;
using UnityEngine;
using Rect = Google.Maps.Coord.Rect;

namespace Google.Maps.Feature.Shape {
  /// <summary>
  /// Represents a 2D shape with multiple lines, each with a different z order and arbitrary vertices.
  /// 
  /// Used to represent a road, walkway, rail network etc.
  /// </summary>
  public sealed class LineGroup : MapFeatureShape {
    /// <summary>
    /// List of lines forming the group
    /// </summary>
    public readonly List<Line> Lines;

    /// <summary>
    /// Construct a new line group from a set of lines.
    /// </summary>
    /// <param name="lines">The lines.</param>
    public LineGroup(ICollection<Line> lines) {
      Lines = new List<Line>(lines);
      // The lines are translated in place, so the Line objects passed in are changed as well as
      // held.
      Recenter();
    }

    #region MapFeatureShape
    protected override void TranslateGeometry(Vector2 offset) {
      foreach (var line in Lines) {
        line.TranslateGeometry(offset);
      }
    }

    protected override Bounds CalculateLocalBoundingBox() {
      var encapsulatingBoundingBox = new Bounds();
      for (int i = 0; i < Lines.Count; i++) {
        if (i == 0) {
          // An empty group returns a zero-size box at the local origin.
          encapsulatingBoundingBox = Lines[0].CalculateLocalBoundingBox();
        } else {
          encapsulatingBoundingBox.Encapsulate(Lines[i].CalculateLocalBoundingBox());
        }
      }

      return encapsulatingBoundingBox;
    }
    #endregion

    internal LineGroup Clone() {
      var clonedLines = new List<Line>();
      foreach (var line in Lines) {
        clonedLines.Add(line.Clone());
      }
      // The constructor recenters the already centered lines, which is a zero shift, and the
      // origin is then copied so the clone keeps its place in the world.
      return new LineGroup(clonedLines) { Origin = this.Origin };
    }

    internal LineGroup ShallowClone() {
      var clonedLines = new List<Line>(Lines);
      // The Line objects are shared, so the constructor's recenter, and any later translation of
      // either group, moves the lines in both groups.
      return new LineGroup(clonedLines) { Origin = this.Origin };
    }
  }

}
