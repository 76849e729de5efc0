/*
 * Builds the GameObject of a map region. A WillCreate event first lets listeners cancel the region
 * or change its style. The area mesh, layer and position then come from the style as the listeners
 * left it. The object is parented, given its metadata, and static-batched if allowed, and
 * DidCreate reports it.
 */
using Google.Maps.Event;
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using Google.Maps.Unity.Metadata;
using Google.Maps.Util;

using UnityEngine;

namespace Google.Maps.Unity.GameObjectFactory {
  internal sealed class RegionGameObjectFactory : IGameObjectFactory {
    private readonly AreaMeshFactory AreaFactory;
    private readonly RegionEvents Events;
    private readonly StaticBatcher StaticBatcher;
    private readonly MetadataManager MetadataManager;
    private readonly GameObjectStyleApplicator GameObjectStyleApplicator = new GameObjectStyleApplicator();

    public RegionGameObjectFactory(
      RegionEvents events,
      StaticBatcher staticBatcher,
      RenderOrderManager renderOrderManager,
      FinalizerRegister<GameObject> finalizerRegister,
      MetadataOptions metadataOptions) {
      Events = events;
      StaticBatcher = staticBatcher;
      // The mesh factory and metadata manager share the finalizer register that
      // GameObjectManager.DidDestroy runs.
      AreaFactory = new AreaMeshFactory(renderOrderManager, finalizerRegister);
      MetadataManager = new MetadataManager(finalizerRegister, metadataOptions);
    }

    /// <summary>
    /// Creates the GameObject of the given region, or returns null if a WillCreate listener
    /// cancelled it.
    /// </summary>
    public GameObject CreateGameObject(
      Region region,
      RegionStyle style,
      bool globalStaticBatchEnabled,
      GameObject root,
      GameObject parent) {
      var eventArgs = new WillCreateRegionArgs(region, style);
      Events.WillCreate.Invoke(eventArgs);

      if (eventArgs.Cancel) {
        return null;
      }

      GameObject gameObject = PreviewUtils.CreatePreviewableGameObject();
      gameObject.name = region.GameObjectName();

      // Style comes from eventArgs, not the parameter, so a listener's replacement style applies.
      GameObjectStyleApplicator.SetLayer(gameObject, eventArgs.Style);
      AreaFactory.BuildMeshForGameObject(gameObject, region.Shape, eventArgs.Style);

      var origin = region.Shape.Origin;
      gameObject.transform.localPosition = new Vector3(origin.x, 0, origin.y);
      // Attaching without keeping world position makes the origin relative to root: origin (10, 5)
      // sits at (10, 0, 5) in root space. Re-parenting to parent then keeps that world position.
      gameObject.transform.SetParent(root.transform, false);
      gameObject.transform.SetParent(parent.transform, true);

      MetadataManager.AddMetadata<RegionComponent, Region>(gameObject, region);

      // Batching depends on both the global switch and the policy a listener may have set.
      if (StaticBatcher.ShouldBatch(globalStaticBatchEnabled, eventArgs.StaticBatchingPolicy)) {
        StaticBatcher.Add(gameObject);
      }

      Events.DidCreate.Invoke(new DidCreateRegionArgs(region, eventArgs.Style, gameObject));

      return gameObject;
    }
  }
}
