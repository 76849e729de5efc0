using System;

namespace Google.Maps.Unity {
  /// <summary>
  /// Settings for how created GameObjects give back the map feature they were made from.
  /// </summary>
  [Serializable]
  public class MetadataOptions {
    /// <summary>
    /// Where the map feature of a created GameObject is kept.
    /// </summary>
    public enum MethodType {
      /// <summary>
      /// A <see cref="MapFeatureComponent"/> on the GameObject itself.
      /// </summary>
      UNITY_COMPONENTS,

      /// <summary>
      /// An entry in <see cref="MetadataOptions.MetadataRegister"/>, keyed by the GameObject.
      /// </summary>
      METADATA_REGISTER,
    }

    /// <summary>
    /// The way the map feature is kept; components unless set otherwise.
    /// </summary>
    public MethodType Method = MethodType.UNITY_COMPONENTS;

    /// <summary>
    /// The register used when <see cref="Method"/> is METADATA_REGISTER.
    /// </summary>
    public MetadataRegister MetadataRegister;
  }
}
