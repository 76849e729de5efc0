using Google.Maps.Event;
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using Google.Maps.Unity.Metadata;
using Google.Maps.Util;

using UnityEngine;

namespace Google.Maps.Unity.GameObjectFactory {
  internal sealed class ModeledStructureGameObjectFactory : IGameObjectFactory {
    private readonly ModeledVolumeMeshFactory ModeledVolumeFactory;
    private readonly ModeledStructureEvents Events;
    private readonly StaticBatcher StaticBatcher;
    private readonly MetadataManager MetadataManager;
    private readonly GameObjectStyleApplicator GameObjectStyleApplicator = new GameObjectStyleApplicator();

    public ModeledStructureGameObjectFactory(
      ModeledStructureEvents events,
      StaticBatcher staticBatcher,
      RenderOrderManager renderOrderManager,
      FinalizerRegister<GameObject> finalizerRegister,
      MetadataOptions metadataOptions) {
      Events = events;
      StaticBatcher = staticBatcher;
      ModeledVolumeFactory = new ModeledVolumeMeshFactory(renderOrderManager, finalizerRegister);
      MetadataManager = new MetadataManager(finalizerRegister, metadataOptions);
    }

    /// <summary>
    /// Creates the GameObject of the given structure, or returns null if a WillCreate listener
    /// cancelled it. The offset places it on terrain.
    /// </summary>
    public GameObject CreateGameObject(
      ModeledStructure structure,
      ModeledStructureStyle style,
      bool globalStaticBatchEnabled,
      Vector3 offset,
      GameObject root,
      GameObject parent) {
      var eventArgs = new WillCreateModeledStructureArgs(structure, style);
      Events.WillCreate.Invoke(eventArgs);

      if (eventArgs.Cancel) {
        return null;
      }

      // The style from the event args is used from here on, since listeners may have replaced it.
      GameObject gameObject;
      if (eventArgs.Style.Prefab != null) {
        // A copy of the prefab stands in place of the mesh: its base centre on the bounding box's
        // base centre, scaled to the box, so that a unit-sized prefab fills it.
        gameObject = Object.Instantiate(eventArgs.Style.Prefab);
        var box = structure.Shape.BoundingBox;
        gameObject.transform.localPosition = new Vector3(box.center.x, box.min.y, box.center.z) + offset;
        gameObject.transform.localScale = box.size;
      } else {
        gameObject = PreviewUtils.CreatePreviewableGameObject();
        ModeledVolumeFactory.BuildMeshForGameObject(gameObject, structure.Shape, eventArgs.Style);

        // The vertices are relative to the shape origin; the terrain offset lifts it onto the ground.
        var origin = structure.Shape.Origin;
        gameObject.transform.localPosition = new Vector3(origin.x, 0, origin.y) + offset;
      }
      gameObject.name = structure.GameObjectName();
      GameObjectStyleApplicator.SetLayer(gameObject, eventArgs.Style);
      gameObject.transform.SetParent(root.transform, false);
      gameObject.transform.SetParent(parent.transform, true);

      MetadataManager.AddMetadata<ModeledStructureComponent, ModeledStructure>(gameObject, structure);

      if (StaticBatcher.ShouldBatch(globalStaticBatchEnabled, eventArgs.StaticBatchingPolicy)) {
        StaticBatcher.Add(gameObject);
      }

      Events.DidCreate.Invoke(
        new DidCreateModeledStructureArgs(structure, eventArgs.Style, gameObject));

      return gameObject;
    }
  }
}
