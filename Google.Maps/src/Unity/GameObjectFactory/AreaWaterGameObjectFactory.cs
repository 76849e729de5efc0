/*
 * Builds one Unity GameObject for an area-water feature. If the style asks for a fill but has no
 * fill material, it swaps in the default water material. WillCreate listeners can then change the
 * style and batching policy or cancel the build. Then it builds the mesh, places the object,
 * attaches metadata, adds it to static batching when required and fires DidCreate. Every step
 * after WillCreate reads eventArgs, so changes made by listeners take effect.
 */
using Google.Maps.Event;
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using Google.Maps.Unity.Metadata;
using Google.Maps.Util;

using System;

using UnityEngine;

namespace Google.Maps.Unity.GameObjectFactory {
  internal sealed class AreaWaterGameObjectFactory : IGameObjectFactory {
    private readonly AreaMeshFactory AreaFactory;
    private readonly AreaWaterEvents Events;
    private readonly StaticBatcher StaticBatcher;
    private readonly Metadata.MetadataManager MetadataManager;
    /// <summary>
    /// Made once per factory and shared by every water object whose style enables fill but gives no
    /// material.
    /// </summary>
    private readonly Material WaterMaterial = MakeDefaultWaterMaterial();
    private readonly GameObjectStyleApplicator GameObjectStyleApplicator = new GameObjectStyleApplicator();

    public AreaWaterGameObjectFactory(
      AreaWaterEvents events,
      StaticBatcher staticBatcher,
      AreaMeshFactory areaFactory,
      FinalizerRegister<GameObject> finalizerRegister,
      MetadataOptions metadataOptions) {
      Events = events;
      this.StaticBatcher = staticBatcher;
      AreaFactory = areaFactory;
      MetadataManager = new MetadataManager(finalizerRegister, metadataOptions);
    }

    private static Material MakeDefaultWaterMaterial() {
      var plainWaterColor = new Color(163f / 255f, 204f / 255f, 1f);
      return Util.Material.BaseMapMaterialUtils.CreateUniformColoredMaterial(plainWaterColor);
    }

    public GameObject CreateGameObject(
      AreaWater water,
      AreaWaterStyle style,
      bool globalStaticBatchEnabled,
      GameObject root,
      GameObject parent) {
      // The style is rebuilt through its Builder with only FillMaterial replaced; a style with
      // fill turned off keeps a null material.
      if (style.Fill && style.FillMaterial == null) {
        if (WaterMaterial == null) {
          throw new InvalidOperationException("Tried to use default water material, but it has not been loaded. Does your project include all of the necessary shaders?");
        }
        style = new AreaWaterStyle.Builder(style) { FillMaterial = WaterMaterial }.Build();
      }

      var eventArgs = new WillCreateAreaWaterArgs(water, style);
      Events.WillCreate.Invoke(eventArgs);

      // Cancelling returns before any GameObject exists, so there is nothing to clean up.
      if (eventArgs.Cancel) {
        return null;
      }

      // Create a GameObject to host our MapFeatureComponent.
      GameObject gameObject = PreviewUtils.CreatePreviewableGameObject();
      gameObject.name = water.GameObjectName();

      GameObjectStyleApplicator.SetLayer(gameObject, eventArgs.Style);

      // Set mesh based on water.Shape.
      AreaFactory.BuildMeshForGameObject(gameObject, water.Shape, eventArgs.Style);

      // Translate into local space.
      var translationVector2D = water.Shape.Origin;
      // The shape origin is 2D; its x and y become Unity x and z, with height left at zero.
      gameObject.transform.localPosition = new Vector3(
        translationVector2D.x, 0, translationVector2D.y);

      // With worldPositionStays false, the local position is taken relative to root. Reparenting
      // to parent with true then keeps that world position.
      gameObject.transform.SetParent(root.transform, false);
      gameObject.transform.SetParent(parent.transform, true);

      MetadataManager.AddMetadata<AreaWaterComponent, AreaWater>(gameObject, water);

      // ShouldBatch combines the global flag with the per-object policy, which listeners may have
      // changed.
      if (StaticBatcher.ShouldBatch(globalStaticBatchEnabled, eventArgs.StaticBatchingPolicy)) {
        this.StaticBatcher.Add(gameObject);
      }

      // Listeners receive the final style, which includes any default material and any listener
      // changes.
      Events.DidCreate.Invoke(new DidCreateAreaWaterArgs(water, eventArgs.Style, gameObject));

      return gameObject;
    }
  }
}
