/*
 * Builds one Unity GameObject for a map segment and returns it, or returns null. It first checks
 * the shape, then raises WillCreate so listeners can cancel or swap the style. It then builds the
 * line mesh, positions and parents the object, attaches segment metadata, and may queue it for
 * static batching before raising DidCreate.
 */
using Google.Maps.Event;
using Google.Maps.Feature;
using Google.Maps.Feature.Style;
using Google.Maps.Unity.Intersections;
using Google.Maps.Unity.Metadata;
using Google.Maps.Util;
using UnityEngine;

namespace Google.Maps.Unity.GameObjectFactory
{
    internal sealed class SegmentGameObjectFactory : IGameObjectFactory
    {
        private readonly LineGroupMeshFactory LineGroupFactory;
        private readonly GameObjectStyleApplicator GameObjectStyleApplicator = new GameObjectStyleApplicator();
        private readonly SegmentEvents Events;
        private readonly StaticBatcher StaticBatcher;
        private readonly MetadataManager MetadataManager;

        public SegmentGameObjectFactory(
            SegmentEvents events,
            StaticBatcher staticBatcher,
            RenderOrderManager renderOrderManager,
            FinalizerRegister<GameObject> finalizerRegister,
            MetadataOptions metadataOptions)
        {
            LineGroupFactory =
                new LineGroupMeshFactory(renderOrderManager, finalizerRegister);
            Events = events;
            StaticBatcher = staticBatcher;
            MetadataManager = new MetadataManager(finalizerRegister, metadataOptions);
        }

        public GameObject CreateGameObject(
            Segment segment,
            SegmentStyle style,
            bool globalStaticBatchEnabled,
            GameObject root,
            GameObject parent)
        {
          // An invalid shape returns null before WillCreate is raised, so listeners never see such
          // segments.
          if (!LineGroupFactory.IsValidShape(segment.Shape))
          {
            return null;
          }

          var willCreateArgs = new WillCreateSegmentArgs(segment, style);
          Events.WillCreate.Invoke(willCreateArgs);
          if (willCreateArgs.Cancel)
          {
            return null;
          }

          var gameObject = Google.Maps.Util.PreviewUtils.CreatePreviewableGameObject();
          gameObject.name = segment.GameObjectName();
          // Layer and mesh both read willCreateArgs.Style rather than the style parameter, so a
          // listener's replacement style takes effect.
          GameObjectStyleApplicator.SetLayer(gameObject, willCreateArgs.Style);
          LineGroupFactory.BuildMeshForGameObject(gameObject, segment.Shape, willCreateArgs.Style);
          var origin = segment.Shape.Origin;
          // Shape origin x and y go to Unity's x and z ground axes at height zero; for example,
          // origin (3, 5) becomes (3, 0, 5).
          gameObject.transform.localPosition = new Vector3(origin.x, 0f, origin.y);
          // The localPosition set above is first made relative to root, because worldPositionStays
          // is false.
          gameObject.transform.SetParent(root.transform, false);
          // With worldPositionStays true, moving under parent keeps the world placement gained
          // under root, so these two calls must stay in this order.
          gameObject.transform.SetParent(parent.transform, true);
          MetadataManager.AddMetadata<SegmentComponent, Segment>(gameObject, segment);

          // Batching depends on both the global flag and the policy carried on the WillCreate
          // args, which a listener may have changed.
          if (StaticBatcher.ShouldBatch(globalStaticBatchEnabled, willCreateArgs.StaticBatchingPolicy))
          {
            StaticBatcher.Add(gameObject);
          }

          // DidCreate receives the style actually applied, including one a listener may have set
          // on the WillCreate args.
          Events.DidCreate.Invoke(new DidCreateSegmentArgs(segment, willCreateArgs.Style, gameObject));
          return gameObject;
        }
    }
}
