/*
 * Builds one GameObject factory for each of eight map feature kinds, all in the constructor, and
 * keeps each in a readonly field. Each factory gets its own event set from the shared Events
 * object. Most also take the shared static batcher, render order manager, finalizer register and
 * metadata options. Area water and terrain are the two exceptions, noted below.
 */
using Google.Maps.Event;

using UnityEngine;

namespace Google.Maps.Unity.GameObjectFactory {
  /// <summary>
  /// The GameObject factories of every kind of map feature, sharing one set of events, static
  /// batcher, render order, finalizers and metadata options.
  /// </summary>
  internal sealed class GameObjectFactories {
    public readonly ExtrudedStructureGameObjectFactory ExtrudedStructure;
    public readonly ModeledStructureGameObjectFactory ModeledStructure;
    public readonly RegionGameObjectFactory Region;
    public readonly AreaWaterGameObjectFactory AreaWater;
    public readonly LineWaterGameObjectFactory LineWater;
    public readonly SegmentGameObjectFactory Segment;
    public readonly IntersectionGameObjectFactory Intersection;
    public readonly TerrainGameObjectFactory Terrain;

    public GameObjectFactories(
      Events events,
      StaticBatcher staticBatcher,
      RenderOrderManager renderOrderManager,
      FinalizerRegister<GameObject> finalizerRegister,
      MetadataOptions metadataOptions,
      GameObjectManager gameObjectManager) {
      ExtrudedStructure = new ExtrudedStructureGameObjectFactory(
        events.ExtrudedStructureEvents, staticBatcher, renderOrderManager, finalizerRegister,
        metadataOptions);
      ModeledStructure = new ModeledStructureGameObjectFactory(
        events.ModeledStructureEvents, staticBatcher, renderOrderManager, finalizerRegister,
        metadataOptions);
      Region = new RegionGameObjectFactory(
        events.RegionEvents, staticBatcher, renderOrderManager, finalizerRegister, metadataOptions);
      // Area water is handed an AreaMeshFactory built here from the render order manager and
      // finalizer register, instead of taking those two directly as the other factories do.
      AreaWater = new AreaWaterGameObjectFactory(
        events.AreaWaterEvents, staticBatcher,
        new AreaMeshFactory(renderOrderManager, finalizerRegister), finalizerRegister,
        metadataOptions);
      LineWater = new LineWaterGameObjectFactory(
        events.LineWaterEvents, staticBatcher, renderOrderManager, finalizerRegister,
        metadataOptions);
      Segment = new SegmentGameObjectFactory(
        events.SegmentEvents, staticBatcher, renderOrderManager, finalizerRegister, metadataOptions);
      Intersection = new IntersectionGameObjectFactory(
        events.IntersectionEvents, staticBatcher, renderOrderManager, finalizerRegister,
        metadataOptions);
      // Terrain needs only its events and the GameObjectManager: no batcher, render order,
      // finalizers or metadata options.
      Terrain = new TerrainGameObjectFactory(events.TerrainEvents, gameObjectManager);
    }
  }
}
