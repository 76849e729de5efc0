/*
 * A style for modeled structures holding a prefab and a material, set only through the nested
 * Builder; AsBuilder copies a style so edits produce a new instance.
 */
using UnityEngine;
namespace Google.Maps.Feature.Style {
  public sealed class ModeledStructureStyle : GameObjectStyle {
    public static readonly ModeledStructureStyle DefaultStyle = new Builder().Build();

    public ModeledStructureStyle.Builder AsBuilder() {
      return new ModeledStructureStyle.Builder(this);
    }

    public GameObject Prefab {
      get;
      private set;
    }

    public Material Material {
      get;
      private set;
    }

    public sealed class Builder : GameObjectStyleBuilder {
      /// <summary>
      /// Defaults leave both Prefab and Material null.
      /// </summary>
      public Builder() {
        Prefab = null;
        Material = null;
      }

      public Builder(ModeledStructureStyle style)
          : base(style) {
        Prefab = style.Prefab;
        Material = style.Material;
      }

      /// <summary>
      /// Builds a new instance on each call, copying Prefab, Material and the base builder's
      /// GameObjectLayer.
      /// </summary>
      public ModeledStructureStyle Build() {
        return new ModeledStructureStyle {
            Prefab = Prefab,
            Material = Material,
            GameObjectLayer = GameObjectLayer,
        };
      }

      public GameObject Prefab {
        get;
        set;
      }

      public Material Material {
        get;
        set;
      }
    }
  }
}
