using Google.Maps.Coord;
using System.Collections.Generic;

namespace Google.Maps.TileLoading.MixedZoom {
  /// <summary>
  /// Stores the best set of tiles to display within an arbitrary rectangular region out of a
  /// collection of tiles at various zoom levels and loading states.
  /// </summary>
  /// <remarks>
  /// Within a region, the best set of tiles is the set that maximizes the display quality, which
  /// says that given two sets, the one with the higher zoom levels are better than the one with
  /// lower zoom levels. Within the same zoom levels, the set that has more loaded tiles is better.
  /// Finally, tiles that are loaded at zoom levels that match the pixel density of the display
  /// device, i.e. tiles that are "ideal", are better than loaded tiles outside the ideal zoom level
  /// range.
  /// </remarks>
  internal class QuadTree {
    private const double MinCoverage = 0.875;
    private const double PartiallyLoadedScore = 1e-6;
    /// <summary>
    /// The root node, which is one zoom level above the min zoom, and exists primarily to support
    /// dragging the center of the map while the existing tiles remain loaded.
    /// </summary>
    private Node Root;

    /// <summary>
    /// Returns the node that corresponds to the specified coordinate, creating the required
    /// structure if needed, and also ensuring it is properly connected to the root.
    /// </summary>
    private Node Add(TileCoord coord) {
      if (Root == null) {
        Root = new Node(coord);
        return Root;
      }
      while (!Root.Coord.IsAncestorOf(coord)) {
        Root = Root.AddParent();
      }
      return Root.AddDescendant(coord);
    }

    /// <summary>
    /// Adds the specified tile as loaded.
    /// </summary>
    public void AddLoaded(TileCoord coord) {
      Add(coord).Loadedness = 1;
    }

    /// <summary>
    /// Adds the specified tile coordinate as partially loaded, even if it is not known to exist
    /// in reality.
    /// </summary>
    public void AddPartiallyLoaded(TileCoord coord) {
      Add(coord).Loadedness = PartiallyLoadedScore;
    }

    /// <summary>
    /// Adds a tile as ideal, even if it is not known to exist in reality.
    /// </summary>
    public void AddIdeal(TileCoord coord) {
      Add(coord).IsIdeal = true;
    }

    /// <summary>
    /// Prepares the tree to have new nodes added by resetting node flags.
    /// </summary>
    public void ClearLoadedAndIdeal() {
      if (Root != null) {
        Root.ClearLoadedAndIdeal();
      }
    }

    /// <summary>
    /// Returns the best tiles to render based on the nodes added to the tree.
    /// </summary>
    public List<TileCoord> GetRenderSet() {
      var outTiles = new List<TileCoord>();
      if (Root == null) {
        return outTiles;
      }
      Root.CalculateWeightAndIdealArea();
      int outNumTilesRendered;
      double outScore;
      Root.FindBestRenderSet(outTiles, out outNumTilesRendered, out outScore);
      return outTiles;
    }

    /// <summary>
    /// A node in the quad tree, which describes possible loaded and ideal tiles.
    /// </summary>
    private class Node {
      /// <summary>
      /// Gets the coordinate of this node.
      /// </summary>
      public readonly TileCoord Coord;
      /// <summary>
      /// This node's parent.
      /// </summary>
      public Node Parent;
      /// <summary>
      /// Gets or sets how loaded this node is. A node that has this flag set to 1 indicates that all
      /// the tiles needed to display the area coordinates that this node corresponds to exist and
      /// can be rendered, so that the tile at that level potentially does not need to be rendered.
      /// This flag applies when we are checking whether to render at a higher zoom level,
      /// i.e. at tiles at the zoom level of children nodes, instead of using the tile represented
      /// by this node. A value between 0 and 1 will partially load the tile as long as all the
      /// tiles that need to be first rendered in its place are already rendered.
      /// </summary>
      public double Loadedness;
      /// <summary>
      /// Gets or sets whether the node is ideal. If set, then the tile should be rendered instead
      /// of higher zoom tiles since its zoom level matches the display resolution.
      /// </summary>
      public bool IsIdeal;
      /// <summary>
      /// Gets or sets the fraction of the region that the corresponds to this node that should be
      /// rendered at a zoom level corresponds to the node, with the remainder in the parent level.
      /// This number is relevant only when FindBestRenderSet does the ideal tile scan for finding
      /// the render set.
      /// </summary>
      public double IdealArea;
      /// <summary>
      /// Gets or sets how bad it is to partially render the children compared to their parent, i.e.
      /// 0 means that rendering the children is just as good as rendering the parent, while 1 means
      /// that rendering the children is completely useless and should be avoided.
      /// </summary>
      public double Weight;
      /// <summary>
      /// Gets the children of this node. There can be at most 4 children: NW, NE, SW and SE.
      /// </summary>
      public readonly Node[] Children = new Node[4];

      /// <summary>
      /// Initializes a new instance of the Node class with a specified Coord.
      /// </summary>
      /// <param name="coord">A <see cref="TileCoord"/> used for this node.</param>
      public Node(TileCoord coord) {
        Coord = coord;
      }

      /// <summary>
      /// Adds the specified coordinate as a descendant of this node, and returns the node that
      /// corresponds to the descendant.
      /// </summary>
      /// <param name="desc">The <see cref="TileCoord"/> to be added as descendant.</param>
      /// <returns>The <see cref="Node"/> that corresponds to the specified coordinate.</returns>
      public Node AddDescendant(TileCoord desc) {
        if (!Coord.IsAncestorOf(desc)) {
          throw new System.InvalidOperationException(desc + " is not a descendant of " + Coord);
        }
        if (desc.Equals(Coord)) {
          return this;
        }
        TileCoord child = desc.AncestorAtZoom(Coord.Zoom + 1);
        int index = 2 * (child.Y % 2) + (child.X % 2);
        if (Children[index] == null) {
          Children[index] = new Node(child) {
            Parent = this
          };
        }
        return Children[index].AddDescendant(desc);
      }

      /// <summary>
      /// Adds a single parent node, returning the added parent if none exists.
      /// </summary>
      /// <returns>A Node.</returns>
      public Node AddParent() {
        if (Parent == null) {
          Parent = new Node(Coord.Parent());
          Parent.Children[(Coord.Y % 2) * 2 + (Coord.X % 2)] = this;
        }
        return Parent;
      }

      /// <summary>
      /// Clears loadedness status and tile ideal status.
      /// </summary>
      public void ClearLoadedAndIdeal() {
        IsIdeal = false;
        Loadedness = 0;
        foreach (Node node in Children) {
          if (node != null) {
            node.ClearLoadedAndIdeal();
          }
        }
      }

      /// <summary>
      /// Calculates and assigns IdealArea and Weight values.
      /// </summary>
      /// <param name="isDescendantOfIdeal">Boolean flag that indicates if current node is descendant of ideal node.</param>
      public void CalculateWeightAndIdealArea(bool isDescendantOfIdeal = false) {
        if (IsIdeal) {
          isDescendantOfIdeal = true;
          IdealArea = 1;
          Weight = 1;
        }
        else if (isDescendantOfIdeal) {
          IdealArea = 1;
          Weight = Parent.Weight * MinCoverage;
        }

        double childGridWeightedIdealArea = 0;
        double childGridIdealArea = 0;

        foreach (Node node in Children) {
          if (node != null) {
            node.CalculateWeightAndIdealArea(isDescendantOfIdeal);
            childGridIdealArea += node.IdealArea;
            childGridWeightedIdealArea += node.Weight * node.IdealArea;
          }
        }

        if (!isDescendantOfIdeal) {
          IdealArea = childGridIdealArea / 4;
          Weight = childGridIdealArea > 0 ? (childGridWeightedIdealArea / childGridIdealArea) * MinCoverage : 0;
        }
      }

      /// <summary>
      /// Finds the best tiles to render given the current node.
      /// </summary>
      /// <param name="tiles">Out param, list of coordinates representing best tiles to render.</param>
      /// <param name="numTiles">Out param, a number of tiles to render.</param>
      /// <param name="score">Out param, max value of a partial score.</param>
      /// <remarks>
      /// Each node knows whether the tiles corresponding to the top two levels exist, along with
      /// their ideal and weight values. While traversing the tree, we add all the child nodes' scores
      /// in order to determine which nodes are more ideal to render.
      ///
      /// We choose the max value of this partial score to determine how many tiles to be rendered and
      /// if at that particular level we have fewer tiles to be rendered than the loading status of a
      /// parent node, we choose this node to render.
      ///
      /// In other words, if there are 3 tiles of parent and 4 tiles of children, we know that we need
      /// 4 children in order to completely fill the parent, so as soon as all 4 tiles are loaded,
      /// we choose to render children.
      /// </remarks>
      public void FindBestRenderSet(List<TileCoord> tiles, out int numTiles, out double score) {
        numTiles = 0;
        double childScore = 0;
        foreach (Node node in Children) {
          if (node == null) {
            continue;
          }
          int childNumTiles;
          double childPartialScore;
          node.FindBestRenderSet(tiles, out childNumTiles, out childPartialScore);
          childScore += childPartialScore * node.IdealArea;
          numTiles += childNumTiles;
        }
        score = IdealArea > 0 ? (childScore / (IdealArea * 4)) : 0;
        if (Loadedness > 0) {
          double partialScore = (Weight * IdealArea * Loadedness);
          if (partialScore > score) {
            score = partialScore;
            tiles.RemoveRange(tiles.Count - numTiles, numTiles);
            tiles.Add(Coord);
            numTiles = 1;
          }
        }
      }
    }
  }
}
