using UnityEngine;

namespace Google.Maps.Feature.Style {
  // A RegionishStyle holds information on how to style region-like objects (i.e. have fills, outlines). Regions differ from Areas
  // because they have no height, and are usually straight from the TileFetcher
  public abstract class RegionishStyle : GameObjectStyle {
    public bool Fill {
      get;
      protected set;
    }

    public Material FillMaterial {
      get;
      protected set;
    }

    public bool Outline {
      get;
      protected set;
    }

    public SegmentStyle OutlineStyle {
      get;
      protected set;
    }

    /// <summary>
    /// Defaults: fill on, no fill material, outline off, and the outline style set to the shared
    /// default segment style.
    /// </summary>
    public abstract class RegionishStyleBuilder : GameObjectStyleBuilder {
      public RegionishStyleBuilder() {
        Fill = true;
        FillMaterial = null;
        Outline = false;
        OutlineStyle = SegmentStyle.DefaultStyle;
      }

      public RegionishStyleBuilder(RegionishStyle style) : base(style) {
        Fill = style.Fill;
        FillMaterial = style.FillMaterial;
        Outline = style.Outline;
        OutlineStyle = style.OutlineStyle;
      }

      public bool Fill { get; set; }
      public Material FillMaterial { get; set; }
      public bool Outline { get; set; }
      public SegmentStyle OutlineStyle { get; set; }
    }
  }
}
