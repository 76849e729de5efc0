/*
 * Keeps one road lattice per tile and loads or unloads them into a single global lattice. Each
 * tile entry stores its own lattice, whether it is active, and the global-lattice nodes it
 * contributed. Activating merges a clone of the tile lattice into the global one. Deactivating
 * asks the global lattice to unload the recorded nodes. Each real state change fires the DidModify
 * event with the global lattice.
 */
using Google.Maps.Coord;
using System.Collections.Generic;

namespace Google.Maps.Unity.Intersections {
  internal class RoadLatticeManager {
    private class RoadLatticeInfo {
      public readonly RoadLattice RoadLattice;
      public bool IsActive { get; set; }

      public readonly HashSet<RoadLatticeNode> ActiveNodes = new HashSet<RoadLatticeNode>();

      public RoadLatticeInfo(
          RoadLattice roadLattice,
          bool isActive) {
        RoadLattice = roadLattice;
        IsActive = isActive;
      }
    }

    private readonly RoadLattice GlobalRoadLattice;
    private readonly Event.Events Events;

    private readonly Dictionary<TileCoord, RoadLatticeInfo> RoadLattices
        = new Dictionary<TileCoord, RoadLatticeInfo>();

    public RoadLatticeManager(RoadLattice globalRoadLattice, Event.Events events) {
      GlobalRoadLattice = globalRoadLattice;
      Events = events;
    }

    /// <summary>
    /// When a tile node is merged into a node already in the global lattice, the tile's active set
    /// swaps in the surviving node, so a later unload releases the node that is actually in the
    /// lattice. The dictionary indexer throws if the tile is unknown.
    /// </summary>
    public void DidMergeLatticeNode(RoadLatticeNode existing, RoadLatticeNode source,
                                    TileCoord sourceTileCoord) {
      RoadLattices[sourceTileCoord].ActiveNodes.Remove(source);
      RoadLattices[sourceTileCoord].ActiveNodes.Add(existing);
    }

    public void SetRoadLatticeActive(TileCoord tileCoord, bool isActive) {
      // An unknown tile, or one already in the requested state, is left alone and fires no event.
      if (!RoadLattices.TryGetValue(tileCoord, out RoadLatticeInfo roadLatticeInfo)
          || roadLatticeInfo.IsActive == isActive) {
        return;
      }

      roadLatticeInfo.IsActive = isActive;
      if (isActive) {
        // The clone is what gets merged, so the stored tile lattice is never handed to the global
        // lattice and can be merged again on a later activation.
        var roadLattice = roadLatticeInfo.RoadLattice.Clone();
        // The clone's nodes are recorded before the merge, so merge callbacks to
        // DidMergeLatticeNode find them in the set and can replace them.
        RoadLattices[tileCoord].ActiveNodes.UnionWith(roadLattice.Nodes);
        GlobalRoadLattice.MergeFrom(roadLattice, tileCoord, this);
      } else {
        GlobalRoadLattice.MaybeUnloadNodes(RoadLattices[tileCoord].ActiveNodes);
        RoadLattices[tileCoord].ActiveNodes.Clear();
      }
      Events.RoadLatticeEvents.DidModify.Invoke(
          new Event.DidModifyRoadLatticeArgs(GlobalRoadLattice));
    }

    /// <summary>
    /// Replacing an existing tile first deactivates it, which unloads its nodes; the new entry
    /// always starts inactive.
    /// </summary>
    public void AddRoadLattice(TileCoord tileCoord, RoadLattice roadLattice) {
      SetRoadLatticeActive(tileCoord, false);
      RoadLattices[tileCoord] = new RoadLatticeInfo(roadLattice, false);
    }

    public void RemoveRoadLattice(TileCoord tileCoord) {
      if (!RoadLattices.TryGetValue(tileCoord, out RoadLatticeInfo roadLatticeInfo)) {
        return;
      }
      if (roadLatticeInfo.IsActive) {
        SetRoadLatticeActive(tileCoord, false);
      }
      RoadLattices.Remove(tileCoord);
    }
  }
}
