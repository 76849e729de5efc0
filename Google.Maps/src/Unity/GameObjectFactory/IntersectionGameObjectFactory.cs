/*
 * Builds the GameObject for one road intersection and records the intersection's arms in the
 * tile's road lattice. CreateGameObject raises WillCreate, so a handler can cancel creation
 * (giving null) or swap the style. It then builds the arm shapes once and uses them both for the
 * mesh and for InsertArmsIntoRoadLattice. Next it adds metadata, optionally queues static batching
 * and raises DidCreate. Each arm that is not two-way is converted into a length along the lattice
 * from the intersection's root node, and an edge at that point is flagged as Intersection.
 */
using System;
using System.Collections.Generic;
using Google.Maps.Event;
using Google.Maps.Feature.Style;
using Google.Maps.Unity.Intersections;
using Google.Maps.Unity.Metadata;
using Google.Maps.Util;
using Google.Maps.Util.Geometry;
using UnityEngine;

namespace Google.Maps.Unity.GameObjectFactory
{
  /// <summary>
  ///   Class for creating the intersection <see cref="GameObject" />.
  /// </summary>
  internal class IntersectionGameObjectFactory : IGameObjectFactory
  {
    private readonly GameObjectStyleApplicator GameObjectStyleApplicator
        = new GameObjectStyleApplicator();

    private readonly IntersectionEvents Events;
    private readonly StaticBatcher StaticBatcher;
    private readonly MetadataManager MetadataManager;
    private readonly IntersectionMeshFactory IntersectionFactory;

    /// <summary>
    ///   Initializes a new instance of the
    ///   <see cref="IntersectionGameObjectFactory" /> class.
    /// </summary>
    public IntersectionGameObjectFactory(
        IntersectionEvents events,
        StaticBatcher staticBatcher,
        RenderOrderManager renderOrderManager,
        FinalizerRegister<GameObject> finalizerRegister,
        MetadataOptions metadataOptions) {

      Events = events;
      StaticBatcher = staticBatcher;
      MetadataManager = new MetadataManager(finalizerRegister, metadataOptions);
      IntersectionFactory = new IntersectionMeshFactory(renderOrderManager, finalizerRegister);
    }

    /// <summary>
    ///   Creates a GameObject for the given <see cref="IntersectionFeature" />, or returns
    ///   null if the creation was cancelled.
    /// </summary>
    /// <returns>The <see cref="GameObject" />.</returns>
    public GameObject CreateGameObject(
        IntersectionFeature feature,
        SegmentStyle style,
        bool globalStaticBatchEnabled,
        GameObject root,
        GameObject parent,
        RoadLattice roadLattice) {

      WillCreateIntersectionArgs willCreateArgs
          = new WillCreateIntersectionArgs(feature, style);
      Events.WillCreate.Invoke(willCreateArgs);

      if (willCreateArgs.Cancel) {
        return null;
      }

      // Handlers may have replaced the style, so every later step uses the post-event style.
      style = willCreateArgs.Style;

      IList<IntersectionMeshFactory.ArmShape> armShapes
          = IntersectionFactory.BuildArmShapes(feature.Shape, style);

      GameObject go = PreviewUtils.CreatePreviewableGameObject();
      IntersectionFactory.BuildMeshForGameObject(go, armShapes, style);
      GameObjectStyleApplicator.SetLayer(go, willCreateArgs.Style);
      go.name = feature.GameObjectName();
      go.transform.position = feature.Shape.Root.Location.ToXZ3D();
      // Attaching to root without keeping world position makes the position set above count as
      // root-local; the next reparent then keeps that world position under parent.
      go.transform.SetParent(root.transform, false);
      go.transform.SetParent(parent.transform, true);

      InsertArmsIntoRoadLattice(roadLattice, feature.Shape.Root,
                                armShapes, style);

      MetadataManager.AddMetadata<IntersectionComponent, IntersectionFeature>(go, feature);

      if (StaticBatcher.ShouldBatch(globalStaticBatchEnabled, willCreateArgs.StaticBatchingPolicy)) {
        StaticBatcher.Add(go);
      }

      DidCreateIntersectionArgs didCreateArgs
          = new DidCreateIntersectionArgs(feature, style, go);
      Events.DidCreate.Invoke(didCreateArgs);
      return go;
    }

    internal static void InsertArmsIntoRoadLattice(
        RoadLattice roadLattice,
        RoadLatticeNode root,
        IEnumerable<IntersectionMeshFactory.ArmShape> armShapes,
        SegmentishStyle style) {

      foreach (IntersectionMeshFactory.ArmShape armShape in armShapes) {

        // Arms that IsTwoWay reports true for, given the style's join length, are left out of the
        // lattice.
        if (armShape.MeshData.Arm.IsTwoWay(style.IntersectionJoinLength)) {
          continue;
        }

        // The ends of the left and right extrusion spans mark where the arm's mesh stops; their
        // midpoint is projected onto the arm's centre polyline below.
        Vector3 leftPoint = armShape.MeshData.Extrusion.Left.GetPointAlongLine(
            armShape.LeftStart + armShape.LeftLength);
        Vector3 rightPoint = armShape.MeshData.Extrusion.Right.GetPointAlongLine(
            armShape.RightStart + armShape.RightLength);
        Vector3 middlePoint = (leftPoint + rightPoint) * 0.5f;

        float t;
        // The parameter t from this projection is passed on as the arm length from the root node.
        armShape.MeshData.Arm.Polyline.GetClosestPointOnLine(middlePoint, out t);

        InsertArmIntoRoadLattice(roadLattice, root,
                                 armShape.MeshData.Arm.StartEdge.Target, t);
      }
    }

    internal static void InsertArmIntoRoadLattice(
        RoadLattice roadLattice,
        RoadLatticeNode root,
        RoadLatticeNode armNode,
        float armLength) {

      // Get path along nodes until we either find an existing node or run out of path:
      RoadLatticeNode before;
      RoadLatticeNode after;
      // Walks from root through armNode for armLength, stopping at an existing
      // Intersection-flagged edge or the chain's end; before and after bracket the reached point.
      var coord = RoadLatticeTools.GetPointAlongNodeChain(root, armNode, armLength,
                                                          out before, out after,
                                                          RoadLatticeEdge.Flags.Intersection);
      // If our search wrapped around to our root node, use it instead as the "before" node:
      if (after == root) {
        // The point coincides with the root, so the last real node becomes after and its neighbour
        // other than root becomes before; this requires before to have two neighbours whenever its
        // first one is root.
        after = before;
        var neighbors = new List<RoadLatticeNode>(before.Neighbors);
        before = neighbors[0] == root ? neighbors[1] : neighbors[0];
        coord = after.GlobalCoordinate;
      }

      // A lattice node already at this Mercator position is reused instead of adding a duplicate.
      RoadLatticeNode maybeMergeTarget = roadLattice.FindNodeAt(coord.MercatorCoordinates);

      // If the point lands on the before node, flag the edge leading away from the after node:
      if (before == maybeMergeTarget
        || coord.WorldSpaceCoordinates.AreClose(before.Location, 0.01f)) {

        // The root's own edges are never flagged here; otherwise the edge from before to its other
        // neighbour, away from after, is flagged.
        if (before != root) {
          List<RoadLatticeNode> neighbors = new List<RoadLatticeNode>(before.Neighbors);
          RoadLatticeNode priorNode = neighbors[0] == after ? neighbors[1] : neighbors[0];
          before.EdgeTo(priorNode).EdgeFlags |= RoadLatticeEdge.Flags.Intersection;
        }
      } else if (after == maybeMergeTarget
        || coord.WorldSpaceCoordinates.AreClose(after.Location, 0.01f)) {

        // The point sits on after within 0.01 units, so the edge back toward before is flagged.
        after.EdgeTo(before).EdgeFlags |= RoadLatticeEdge.Flags.Intersection;
      } else {

        // We weren't able to find an existing node to connect to, so create our own:
        if (maybeMergeTarget == null) {
          // No node exists at coord, so a client-sourced one is added; the node AddOrMergeNode
          // returns is used from here on.
          maybeMergeTarget = roadLattice.AddOrMergeNode(
              new RoadLatticeNode(coord, RoadLatticeNode.Source.Client));
        }

        // The node is spliced between before and after, then its edge toward before is flagged,
        // marking the side facing the intersection root.
        RoadLatticeTools.InsertIntermediateNode(before, after, maybeMergeTarget);
        maybeMergeTarget.EdgeTo(before).EdgeFlags |= RoadLatticeEdge.Flags.Intersection;
      }
    }
  }
}
