/*
 * Turns one water line into a GameObject, or into null when its shape can't be meshed or a
 * listener cancels it. The WillCreate listeners run before anything is built, and they may swap
 * the style. Everything after that step uses the style they leave on the event args, not the one
 * passed in. Each created object gets a mesh and is placed at the shape's origin. It is then
 * parented under the tile, given metadata, and batched if allowed. DidCreate is raised last. The
 * constructor builds the line mesh factory once, with a fallback material, and all creations share
 * it.
 */
using Google.Maps.Event;
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using Google.Maps.Unity.Metadata;
using Google.Maps.Util;

using UnityEngine;

namespace Google.Maps.Unity.GameObjectFactory {
  internal sealed class LineWaterGameObjectFactory : IGameObjectFactory {
    private readonly LineGroupMeshFactory LineGroupFactory;
    private readonly LineWaterEvents Events;
    private readonly StaticBatcher StaticBatcher;
    private readonly MetadataManager MetadataManager;
    private readonly GameObjectStyleApplicator GameObjectStyleApplicator = new GameObjectStyleApplicator();

    public LineWaterGameObjectFactory(
      LineWaterEvents events,
      StaticBatcher staticBatcher,
      RenderOrderManager renderOrderManager,
      FinalizerRegister<GameObject> finalizerRegister,
      MetadataOptions metadataOptions) {
      Events = events;
      StaticBatcher = staticBatcher;
      // Water lines without a material get the same plain water colour as water areas.
      var plainWaterColor = new Color(163f / 255f, 204f / 255f, 1f);
      LineGroupFactory = new LineGroupMeshFactory(
        renderOrderManager, finalizerRegister,
        Util.Material.BaseMapMaterialUtils.CreateUniformColoredMaterial(plainWaterColor));
      MetadataManager = new MetadataManager(finalizerRegister, metadataOptions);
    }

    /// <summary>
    /// Creates the GameObject of the given water line, or returns null if its shape cannot be
    /// meshed or a WillCreate listener cancelled it.
    /// </summary>
    public GameObject CreateGameObject(
      LineWater lineWater,
      LineWaterStyle style,
      bool globalStaticBatchEnabled,
      GameObject root,
      GameObject parent) {
      // As for segments, shapes the line factory cannot mesh are skipped without any event.
      if (!LineGroupFactory.IsValidShape(lineWater.Shape)) {
        return null;
      }

      var eventArgs = new WillCreateLineWaterArgs(lineWater, style);
      Events.WillCreate.Invoke(eventArgs);

      if (eventArgs.Cancel) {
        return null;
      }

      GameObject gameObject = PreviewUtils.CreatePreviewableGameObject();
      gameObject.name = lineWater.GameObjectName();

      GameObjectStyleApplicator.SetLayer(gameObject, eventArgs.Style);
      LineGroupFactory.BuildMeshForGameObject(gameObject, lineWater.Shape, eventArgs.Style);

      // The shape's 2D origin becomes the local x and z at height zero. Unlike extruded
      // structures, no terrain offset is added.
      var origin = lineWater.Shape.Origin;
      gameObject.transform.localPosition = new Vector3(origin.x, 0, origin.y);
      // The first SetParent keeps local values, so the position is read in root's space. The
      // second keeps that world position while moving the object under parent.
      gameObject.transform.SetParent(root.transform, false);
      gameObject.transform.SetParent(parent.transform, true);

      MetadataManager.AddMetadata<LineWaterComponent, LineWater>(gameObject, lineWater);

      // The batching policy is read from the event args, so a WillCreate listener can opt this
      // object in or out.
      if (StaticBatcher.ShouldBatch(globalStaticBatchEnabled, eventArgs.StaticBatchingPolicy)) {
        StaticBatcher.Add(gameObject);
      }

      // Listeners get the style actually used, which may differ from the style argument.
      Events.DidCreate.Invoke(new DidCreateLineWaterArgs(lineWater, eventArgs.Style, gameObject));

      return gameObject;
    }
  }
}
