/*
 * A style for extruded structures whose properties all have private setters, so values are fixed
 * by the nested Builder at Build time. AsBuilder copies a style's values into a new Builder, the
 * caller edits some of them, and Build returns a new instance while the original stays unchanged.
 * DefaultStyle is built once from the Builder's defaults.
 */
using UnityEngine;

namespace Google.Maps.Feature.Style {
  public sealed class ExtrudedStructureStyle : GameObjectStyle {
    public static readonly ExtrudedStructureStyle DefaultStyle = new Builder().Build();

    public ExtrudedStructureStyle.Builder AsBuilder() {
      return new ExtrudedStructureStyle.Builder(this);
    }

    public RoofMaterialAlignmentType RoofMaterialAlignment {
      get;
      private set;
    }

    /// <summary>
    /// Stored and copied alongside FixedHeight as a separate value; this class never combines the
    /// two.
    /// </summary>
    public bool ApplyFixedHeight {
      get;
      private set;
    }

    public float FixedHeight {
      get;
      private set;
    }

    public float ExtrudedBuildingFootprintHeight {
      get;
      private set;
    }

    public GameObject Prefab {
      get;
      private set;
    }

    public Material RoofMaterial {
      get;
      private set;
    }

    public Material WallMaterial {
      get;
      private set;
    }

    public enum RoofMaterialAlignmentType {
      AlignToWorld, AlignToDirection
    }

    public sealed class Builder : GameObjectStyleBuilder {
      public Builder() {
        // Defaults: direction-aligned roofs, no fixed height, FixedHeight 1, footprint height 10,
        // and no prefab or materials.
        RoofMaterialAlignment = RoofMaterialAlignmentType.AlignToDirection;
        ApplyFixedHeight = false;
        FixedHeight = 1f;
        ExtrudedBuildingFootprintHeight = 10;
        Prefab = null;
        RoofMaterial = null;
        WallMaterial = null;
      }

      public Builder(ExtrudedStructureStyle style) : base(style) {
        // Copies all seven values of the given style, so a Build without edits reproduces it.
        RoofMaterialAlignment = style.RoofMaterialAlignment;
        ApplyFixedHeight = style.ApplyFixedHeight;
        FixedHeight = style.FixedHeight;
        ExtrudedBuildingFootprintHeight = style.ExtrudedBuildingFootprintHeight;
        Prefab = style.Prefab;
        RoofMaterial = style.RoofMaterial;
        WallMaterial = style.WallMaterial;
      }

      /// <summary>
      /// Each call makes a new instance from the builder's current values, so one builder can
      /// produce several styles; GameObjectLayer comes from the base builder.
      /// </summary>
      public ExtrudedStructureStyle Build() {
        return new ExtrudedStructureStyle {
            RoofMaterialAlignment = RoofMaterialAlignment,
            ApplyFixedHeight = ApplyFixedHeight,
            FixedHeight = FixedHeight,
            ExtrudedBuildingFootprintHeight = ExtrudedBuildingFootprintHeight,
            Prefab = Prefab,
            RoofMaterial = RoofMaterial,
            WallMaterial = WallMaterial,
            GameObjectLayer = GameObjectLayer,
        };
      }

      public RoofMaterialAlignmentType RoofMaterialAlignment {
        get;
        set;
      }

      public bool ApplyFixedHeight {
        get;
        set;
      }

      public float FixedHeight {
        get;
        set;
      }

      public float ExtrudedBuildingFootprintHeight {
        get;
        set;
      }

      public GameObject Prefab {
        get;
        set;
      }

      public Material RoofMaterial {
        get;
        set;
      }

      public Material WallMaterial {
        get;
        set;
      }
    }
  }
}
