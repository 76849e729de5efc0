using Google.Maps.Feature;

using System;

using UnityEngine;

namespace Google.Maps.Unity.Metadata {
  internal sealed class MetadataManager {
    FinalizerRegister<GameObject> FinalizerRegister;
    MetadataOptions MetadataOptions;

    public MetadataManager(FinalizerRegister<GameObject> finalizerRegister, MetadataOptions metadataOptions) {
      // Save finalizerRegister so we can clean up if we need to clean any metadata structures we're using on game object delete.
      this.FinalizerRegister = finalizerRegister;
      this.MetadataOptions = metadataOptions;
    }

    public void AddMetadata<CT, FT>(
        GameObject gameObject, FT feature)
        where CT : MapFeatureComponent, IMapFeatureComponent<FT>
        where FT : MapFeature {
      // If chosen, create a MapFeatureComponent of type CT with feature as data and attach it to gameObject.
      if (MetadataOptions.Method == MetadataOptions.MethodType.UNITY_COMPONENTS) {
        CT mapFeatureComponent = gameObject.AddComponent<CT>();
        mapFeatureComponent.MapFeature = feature;
        // Any other Method value attaches no metadata at all.
        mapFeatureComponent.InitializeRandomState();
      } else if (MetadataOptions.Method == MetadataOptions.MethodType.METADATA_REGISTER) {
        MetadataRegister register = MetadataOptions.MetadataRegister;
        if (register == null) {
          throw new InvalidOperationException(
              $"MetadataOptions.Method set to METADATA_REGISTER but " +
              $"MetadataOptions.MetadataRegister is null.");
        }

        register.AddMetadata(gameObject, new GameObjectMetadata<FT>(feature));
        // The closure captures this register, so later changes to MetadataOptions.MetadataRegister
        // do not affect the cleanup.
        FinalizerRegister.RegisterFinalizer(gameObject, () => register.RemoveMetadataByGameObject(gameObject));
      }
    }
  }
}  // namespace Google.Maps.Unity.Metadata
