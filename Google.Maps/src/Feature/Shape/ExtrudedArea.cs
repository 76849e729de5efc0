using System.Collections.Generic;
using Google.Maps.Coord;
using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps.Feature.Shape {
  using Coord;

  /// <summary>
  /// A 3D shape composed of prisms, each made up of a horizontal footprint extruded along the Z axis.
  /// 
  /// This shape is used for creating automatically generated (untextured) buildings, with minHeight and maxHeight
  /// meaning the same as they do in the Google Maps Platform protobuffer specification.
  /// </summary>
  public sealed class ExtrudedArea : MapFeatureShape {
    public sealed class Extrusion {
      public readonly float MinZ;
      public readonly float MaxZ;
      public readonly Area FootPrint;

      public Extrusion(Area footprint, float minZ, float maxZ) {
        FootPrint = footprint;
        MinZ = minZ;
        MaxZ = maxZ;
      }

      public Extrusion(Area footprint) : this(footprint, 0f, 0f) {}

      public Extrusion(ICollection<Vector2> vertices, ICollection<int> vertexBreaks, ICollection<int> triangles,
          float minZ, float maxZ)
          : this(new Area(vertices, vertexBreaks, triangles, 0, true), minZ, maxZ) {}

      public float Height { get { return MaxZ - MinZ; } }

      public Bounds GetBounds() {
        var minVertex = FootPrint.BoundingBox.min;
        var maxVertex = FootPrint.BoundingBox.max;

        // BoundingBox is in the x-z plane with y equal to 0, so heights are applied along y here
        // even though the class summary says Z.
        minVertex.y += MinZ;
        maxVertex.y += MaxZ;

        var bounds = new Bounds(minVertex, Vector3.zero);
        bounds.Encapsulate(maxVertex);
        return bounds;
      }

      // Ideally, this should be a copy constructor for Extrusion, but copying is too complex without
      // refactoring Area to have its all its arrays be immutable (for now we'll make do with making shallow copies).
      public Extrusion ShallowCloneWithMinMaxZ(float minZ, float maxZ) {
        // The footprint Area is shared, not copied, so translating one clone's footprint moves it
        // for every clone.
        return new Extrusion(FootPrint, minZ, maxZ);
      }

      public override string ToString() {
        return string.Format("{{F:{0} minZ:{1} maxZ:{2}}}", FootPrint, MinZ, MaxZ);
      }
    }

    /// <summary>
    /// Below this total height, CloneWithScaledHeight treats the shape as flat, because scaling
    /// would divide by a value close to zero.
    /// </summary>
    const float FlatThreshold = 0.0001f;

    public Extrusion[] Extrusions { get; private set; }

    /// If true than this shape already has a height.
    public readonly bool HasServerHeight;

    /// If true than this shape has an overhanging roof area.
    public readonly bool Overhangs;

    /// <summary>
    /// Create a new extruded area from a given set of extrusions. Each extrusion must have an overlapping or identical
    /// footprint with all the other extrusions in the area.
    /// </summary>
    /// <param name="extrusions">The list of extrusions.</param>
    /// <param name="hasServerHeight">If true than this shape already has a height.</param>
    /// <param name="overhangs">If true than this shape has an overhanging roof area.</param>
    public ExtrudedArea(ICollection<Extrusion> extrusions, bool hasServerHeight, bool overhangs) :
        this(extrusions, hasServerHeight, overhangs, true) {}

    private ExtrudedArea(ICollection<Extrusion> extrusions, bool hasServerHeight, bool overhangs, bool recenter) {
      Extrusions = new Extrusion[extrusions.Count];
      extrusions.CopyTo(Extrusions, 0);
      HasServerHeight = hasServerHeight;
      Overhangs = overhangs;

      if (recenter) {
        Recenter();
      }
    }

    #region MapFeatureShape
    protected override void TranslateGeometry(Vector2 offset) {
      foreach (var extrusion in Extrusions) {
        // Only the footprint origins move; the footprint vertices are not changed.
        extrusion.FootPrint.TranslateOrigin(offset);
      }
    }

    protected override Bounds CalculateLocalBoundingBox() {
      var encapsulatingBoundingBox = new Bounds();

      var firstIteration = true;
      foreach (var extrusion in Extrusions) {
        if (firstIteration) {
          // The first extrusion seeds the box, so the default zero-size box at the world origin is
          // not merged in. With no extrusions, that default box is returned.
          encapsulatingBoundingBox = extrusion.GetBounds();
          firstIteration = false;
          continue;
        }

        encapsulatingBoundingBox.Encapsulate(extrusion.GetBounds());
      }

      return encapsulatingBoundingBox;
    }
    #endregion

    public override string ToString() {
      return string.Format("{{Origin:{0}: Extrusions:{1}}}", Origin, Arrays.ArrayToString(",", Extrusions));
    }

    /// <summary>
    /// Create a clone of this area (but with shared extrusion shapes) but with all extrusion heights set
    /// to the given height.
    /// </summary>
    /// <param name="height">New height for all extrusions.</param>
    /// <param name="isServerHeight">If true, mark the cloned area as having a server height.</param>
    public ExtrudedArea CloneWithHeight(float height, bool isServerHeight = false) {
      var extrusions = new List<Extrusion>();
      foreach (var extrusion in Extrusions) {
        extrusions.Add(extrusion.ShallowCloneWithMinMaxZ(extrusion.MinZ, height));
      }

      return CloneHelper(extrusions, isServerHeight, Overhangs);
    }

    /// <summary>
    /// Create a clone of this area (but with shared extrusion shapes) but with all extrusion heights proportioanlly
    /// resized to make the height of the whole area equal to the given height.
    /// The shape of the cloned area relative to the footprint will be maintained (unless the height of all the
    /// extrusions is so small that we detect the shape to be flat - in that case we do a tidy fade up).
    /// </summary>
    /// <param name="height">Total height of the cloned area.</param>
    /// <param name="isServerHeight">If true, mark the cloned area as having a server height.</param>
    public ExtrudedArea CloneWithScaledHeight(float height, bool isServerHeight = false) {
      // This throws if there are no extrusions.
      var minHeight = Extrusions[0].MinZ;
      var maxHeight = Extrusions[0].MaxZ;

      foreach (var extrusion in Extrusions) {
        if (extrusion.MinZ < minHeight) {
          minHeight = extrusion.MinZ;
        }

        if (extrusion.MaxZ > maxHeight) {
          maxHeight = extrusion.MaxZ;
        }
      }

      var oldHeight = maxHeight - minHeight;
      var extrusions = new List<Extrusion>();

      if (oldHeight < FlatThreshold) {
        //we're dealing with flat extrusions here. make a tidy fade up:
        foreach (var extrusion in Extrusions) {
          extrusions.Add(extrusion.ShallowCloneWithMinMaxZ(minHeight, minHeight + height));
        }
      } else {
        //keep the shape. scale proportionally to the new height:
        float scale = height / oldHeight;
        foreach (var extrusion in Extrusions) {
          // Heights are scaled about the lowest base. For example, with a minimum of 0, an old
          // height of 10 and a target of 20, an extrusion from 5 to 10 becomes 10 to 20.
          float newz0 = Mathf.LerpUnclamped(minHeight, extrusion.MinZ, scale);
          float newz1 = Mathf.LerpUnclamped(minHeight, extrusion.MaxZ, scale);
          extrusions.Add(extrusion.ShallowCloneWithMinMaxZ(newz0, newz1));
        }
      }

      return CloneHelper(extrusions, isServerHeight, Overhangs);
    }

    /// <summary>
    /// Create a clone of this area (but with shared extrusion shapes) with the minimum base height specified. The
    /// base extrusion is the one with the smallest minimum Z coordinate (and the smallest height among those); if its
    /// height is below the minimum, all extrusions are raised at the top by the difference.
    /// </summary>
    /// <param name="minBaseHeight">Minimum Base Height</param>
    public ExtrudedArea CloneWithMinBaseHeight(float minBaseHeight) {
      var extrusions = new List<Extrusion>();

      // Set base height to bottom most extrusion.
      var lowestExtrusion = Extrusions[0];

      // Find extrusion with smallest Z.
      foreach (var extrusion in Extrusions) {
        if (extrusion.MinZ < lowestExtrusion.MinZ) {
          lowestExtrusion = extrusion;
        }
        else if (extrusion.MinZ == lowestExtrusion.MinZ && extrusion.Height < lowestExtrusion.Height) {
          lowestExtrusion = extrusion;
        }
      }

      // If this extrusion's height is below the set minimum, shift all extrusions up.
      var shift = 0.0f;
      if (lowestExtrusion.Height < minBaseHeight) {
        // For example, a base of height 2 and a minimum of 5 give a shift of 3, which is added to
        // every MaxZ but never to MinZ.
        shift = minBaseHeight - lowestExtrusion.Height;
      }

      // Clone extrusions
      foreach (var extrusion in Extrusions) {
        extrusions.Add(extrusion.ShallowCloneWithMinMaxZ(extrusion.MinZ, extrusion.MaxZ + shift));
      }

      // The clone is always marked as not having a server height.
      return CloneHelper(extrusions, false, Overhangs);
    }

    /// <summary>
    /// Clone helper functions to do common cloning operations.
    /// </summary>
    /// <param name="extrusions">New list of extrusions.</param>
    /// <param name="hasServerHeight">If true, mark the cloned area as having a server height.</param>
    /// <param name="overhangs">The cloned extrusions overhang status.</param>
    private ExtrudedArea CloneHelper(ICollection<Extrusion> extrusions, bool hasServerHeight, bool overhangs) {
      // recenter is false and the origin is copied, so the clone sits where this shape sits. The
      // overhangs argument is not used; the clone takes this shape's Overhangs.
      var clone = new ExtrudedArea(extrusions, hasServerHeight, Overhangs, false);
      clone.TranslateOrigin(Origin);

      return clone;
    }
  }
}
