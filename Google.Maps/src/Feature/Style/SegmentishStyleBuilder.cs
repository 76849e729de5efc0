/*
 * Base for line-like styles: properties readable by all and settable only by subclasses, plus an
 * abstract builder whose subclasses copy its values into concrete styles. The parameterless
 * builder derives intersection sizes from Width, while the copying constructor takes every value
 * straight from an existing style.
 */
using UnityEngine;

namespace Google.Maps.Feature.Style {
  public abstract class SegmentishStyle : GameObjectStyle {
    public Material Material {
      get;
      protected set;
    }

    public Material IntersectionMaterial {
      get;
      protected set;
    }

    public float IntersectionArmLength {
      get;
      protected set;
    }

    public float IntersectionJoinLength {
      get;
      protected set;
    }

    public float MaxIntersectionArmDistance {
      get;
      protected set;
    }

    public float Width {
      get;
      protected set;
    }

    public Material BorderMaterial {
      get;
      protected set;
    }

    public float BorderWidth {
      get;
      protected set;
    }

    public abstract class SegmentishStyleBuilder : GameObjectStyleBuilder {
      public SegmentishStyleBuilder() {
        Material = null;
        Width = 10;
        BorderMaterial = null;
        BorderWidth = 1;
        IntersectionMaterial = null;
        // Must follow the Width assignment; with Width 10 this gives an arm length of 10.
        IntersectionArmLength = Width;
        // Join length is two arms plus one width: 10 * 2 + 10 = 30.
        IntersectionJoinLength = IntersectionArmLength * 2 + Width;
        // Four arm lengths, 40 by default; these derivations run only here, so later Width changes
        // do not update them.
        MaxIntersectionArmDistance = IntersectionArmLength * 4;
      }

      /// <summary>
      /// Copies all eight values as stored, with no re-derivation.
      /// </summary>
      public SegmentishStyleBuilder(SegmentishStyle style) : base(style) {
        Material = style.Material;
        IntersectionMaterial = style.IntersectionMaterial;
        IntersectionJoinLength = style.IntersectionJoinLength;
        IntersectionArmLength = style.IntersectionArmLength;
        MaxIntersectionArmDistance = style.MaxIntersectionArmDistance;
        Width = style.Width;
        BorderMaterial = style.BorderMaterial;
        BorderWidth = style.BorderWidth;
      }

      public Material Material { get; set; }

      public Material IntersectionMaterial { get; set; }

      public float IntersectionJoinLength { get; set; }

      // How long each arm of the intersection should be
      public float IntersectionArmLength { get; set; }

      public float MaxIntersectionArmDistance { get; set; }

      // How wide the style should be
      public float Width { get; set; }

      public Material BorderMaterial { get; set; }

      public float BorderWidth { get; set; }
    }
  }
}
