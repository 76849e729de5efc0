/*
 * A spatial index that maps integer rectangles to values and finds which stored rectangles overlap
 * a query rectangle. Nodes live in one growable array, with node 0 as the root spanning the tree's
 * bounds. Each split appends four children side by side, so a parent records only the index of the
 * first. Values are held only in leaves. When a leaf overflows it splits, and its items are copied
 * into every child they overlap, so one rectangle can sit in several leaves. Add, Remove and the
 * queries walk the tree with explicit stacks.
 */
using System.Collections.Generic;
using UnityEngine;
using Google.Maps.Util;

namespace Google.Maps.Collections.Generic {
  /// <summary>
  /// QuadTree for RectInt, which compactly stores intervals as bounded integer
  /// ranges.
  /// </summary>
  /// <see cref="https://github.com/nothings/stb/blob/master/stb_rect_pack.h"/>
  internal class RectQuadTree<T> :
      IQuadTree<RectInt, T>, IEnumerable<KeyValuePair<RectInt, T>> {
    private const int InitialNodeCapacity = 32;

    /// <summary>
    /// Depth at which a leaf stops splitting and simply accepts more items.
    /// </summary>
    private readonly int MaxDepth;
    /// <summary>
    /// Number of items a leaf holds before an Add makes it split; the constructor overrides this
    /// initializer.
    /// </summary>
    private readonly int MaxQuadrantItemCount = 8;
    /// <summary>
    /// Scratch list reused by Overlaps so it does not allocate on each call; it is cleared before
    /// Overlaps returns.
    /// </summary>
    private readonly ICollection<T> OverlapsTemp = new List<T>(1);

    private int NodeCount;
    /// <summary>
    /// Only the first NodeCount entries are in use; the rest are spare capacity for Subdivide.
    /// </summary>
    private NodeInfo[] Nodes;

    public RectQuadTree(RectInt rect, int maxQuadrantItemCount, int maxDepth) {
      MaxQuadrantItemCount = maxQuadrantItemCount;
      MaxDepth = maxDepth;
      Nodes = new NodeInfo[InitialNodeCapacity];
      Initialize(rect);
    }

    /// <summary>
    /// Uses at most 8 items per leaf and a maximum depth of 32.
    /// </summary>
    public RectQuadTree(RectInt rect) :
        this(rect, 8, InitialNodeCapacity) { }

    /// <summary>
    /// The bounds cover the full int range.
    /// </summary>
    public RectQuadTree() :
        this(GeometryUtils.MinMaxRect(int.MinValue, int.MinValue, int.MaxValue,
                                      int.MaxValue)) { }

    public int Count { get; private set; }

    public void Add(RectInt rect, T value) {
      // Rectangles that do not overlap the root bounds are rejected.
      if (!GeometryUtils.Overlaps(Nodes[0].Rect, rect)) {
        throw new System.ArgumentException(string.Format(
            "Rect {0} cannot exist inside quadtree bounds {1}.", rect, Nodes[0].Rect));
      }
      var added = false;
      var nodes = new Stack<KeyValuePair<int, int>>();
      // Each stack entry pairs a node index with its depth, starting at the root with depth 0.
      nodes.Push(new KeyValuePair<int, int>(0, 0));
      while (nodes.Count > 0) {
        var nodePair = nodes.Pop();
        var nodeIdx = nodePair.Key;
        // Subdivide throws on a leaf with zero width or height, so such a leaf takes the item
        // however full it is.
        var zeroSize = Nodes[nodeIdx].Rect.height == 0 ||
            Nodes[nodeIdx].Rect.width == 0;
        // With MaxQuadrantItemCount 8, a leaf takes items until it holds 8, and the ninth splits
        // it unless the leaf is zero-sized or at MaxDepth.
        if (Nodes[nodeIdx].IsLeaf) {
          // If this node can support an extra item, add it now.
          if (Nodes[nodeIdx].Items.Count < MaxQuadrantItemCount ||
              zeroSize ||
              nodePair.Value >= MaxDepth) {
            Nodes[nodeIdx].Items.Add(new Item(rect, value));
            added = true;
            continue;
          }
        }
        // Otherwise, if this node is a leaf, subdivide it. Either way, check which
        // child node(s) this item need to be added to.
        if (Nodes[nodeIdx].IsLeaf) {
          // After the split the old items already sit in the children, and the new item is pushed
          // to every child it overlaps, one level deeper.
          Subdivide(nodeIdx);
        }
        for (int i = 0; i < 4; i++) {
          if (GeometryUtils.Overlaps(
              Nodes[Nodes[nodeIdx].FirstChildIndex + i].Rect, rect)) {
            nodes.Push(new KeyValuePair<int, int>(
                Nodes[nodeIdx].FirstChildIndex + i, nodePair.Value + 1));
          }
        }

      }
      // Count goes up once per Add even when the item was stored in several leaves.
      if (added) {
        Count++;
      }

    }

    public bool Overlaps(RectInt rect) {
      // Asking for at most one result stops the walk at the first overlap.
      var overlaps = GetOverlaps(rect, OverlapsTemp, 1) != 0;
      OverlapsTemp.Clear();
      return overlaps;
    }

    public int GetOverlaps(RectInt rect, ICollection<T> results,
                           int maxResults = int.MaxValue) {
      // Results are appended to the caller's collection, which is not cleared, and the return
      // value counts only what this call added.
      int resultIdx = 0;
      var nodes = new Stack<int>();
      nodes.Push(0);
      while (nodes.Count > 0 && resultIdx < maxResults) {
        var nodeIdx = nodes.Pop();
        var node = Nodes[nodeIdx];
        if (node.IsLeaf) {
          foreach (var item in node.Items) {
            if (GeometryUtils.Overlaps(rect, item.Rect)) {
              results.Add(item.Value);
              resultIdx++;
              // The break only leaves this leaf; the while condition then ends the walk because
              // resultIdx has reached maxResults.
              if (resultIdx == maxResults) {
                break;
              }
            }
          }
        } else {
          for (int i = 0; i < 4; i++) {
            if (GeometryUtils.Overlaps(
                Nodes[node.FirstChildIndex + i].Rect, rect)) {
              nodes.Push(node.FirstChildIndex + i);
            }
          }
        }
      }
      return resultIdx;
    }

    public bool Remove(RectInt rect) {
      if (!GeometryUtils.Overlaps(Nodes[0].Rect, rect)) {
        throw new System.ArgumentException(string.Format(
            "Rect {0} cannot exist inside quadtree bounds {1}.", rect, Nodes[0].Rect));
      }
      bool removed = false;
      var nodes = new Stack<int>();
      nodes.Push(0);
      while (nodes.Count > 0) {
        int nodeIdx = nodes.Pop();
        if (Nodes[nodeIdx].IsLeaf) {
          // In each leaf reached, only the first item with an exactly equal rectangle is removed,
          // and values are ignored; copies in other overlapping leaves are removed when those
          // leaves are visited.
          for (int i = 0; i < Nodes[nodeIdx].Items.Count; ++i) {
            var item = Nodes[nodeIdx].Items[i];
            if (item.Rect.Equals(rect)) {
              Nodes[nodeIdx].Items.RemoveAt(i);
              removed = true;
              break;
            }
          }
        } else {
          for (int i = 0; i < 4; i++) {
            if (GeometryUtils.Overlaps(
                Nodes[Nodes[nodeIdx].FirstChildIndex + i].Rect, rect)) {
              nodes.Push(Nodes[nodeIdx].FirstChildIndex + i);
            }
          }
        }
      }
      // Count drops once however many leaf copies were removed, matching Add; nodes are never
      // merged back after removals.
      if (removed) {
        Count--;
      }
      return removed;
    }

    public void Reset(RectInt rect) {
      Clear();
      // Clear keeps the old root rectangle, so the new bounds are written afterward.
      Nodes[0].Rect = rect;
    }

    public bool Contains(RectInt rect) {
      if (!GeometryUtils.Overlaps(Nodes[0].Rect, rect)) {
        throw new System.ArgumentException(string.Format(
            "Rect {0} cannot exist inside this quadtree.", rect));
      }
      int currentNodeIdx = 0;
      // Descends only into the first child that overlaps rect at each level, then checks that
      // single leaf for an exact rectangle match.
      while (!Nodes[currentNodeIdx].IsLeaf) {
        for (int i = 0; i < 4; i++) {
          if (GeometryUtils.Overlaps(
              Nodes[Nodes[currentNodeIdx].FirstChildIndex + i].Rect, rect)) {
            currentNodeIdx = Nodes[currentNodeIdx].FirstChildIndex + i;
            break;
          }
        }
      }
      foreach (var item in Nodes[currentNodeIdx].Items) {
        if (item.Rect.Equals(rect)) {
          return true;
        }
      }
      return false;
    }

    public void Clear() {
      var rect = Nodes[0].Rect;
      // Zeroes every node slot but keeps the array length, then rebuilds a single empty root with
      // the same bounds.
      System.Array.Clear(Nodes, 0, Nodes.Length);
      Initialize(rect);
    }

    public IEnumerator<KeyValuePair<RectInt, T>> GetEnumerator() {
      var nodes = new Stack<int>();
      nodes.Push(0);
      while (nodes.Count > 0) {
        // Depth-first walk; children are visited in reverse index order because the stack pops the
        // last one pushed.
        var node = Nodes[nodes.Pop()];
        if (node.IsLeaf) {
          foreach (var item in node.Items) {
            yield return new KeyValuePair<RectInt, T>(item.Rect, item.Value);
          }
        } else {
          for (int i = 0; i < 4; i++) {
            nodes.Push(node.FirstChildIndex + i);
          }
        }
      }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }

    private void Initialize(RectInt rect) {
      Nodes[0] = new NodeInfo(rect);
      Count = 0;
      NodeCount = 1;
    }

    private void Subdivide(int nodeIdx) {
      var parentRect = Nodes[nodeIdx].Rect;
      // Add avoids reaching this check by letting zero-width or zero-height leaves keep growing.
      if (parentRect.width == 0 || parentRect.height == 0) {
        throw new System.InvalidOperationException(
            "Tried subdividing a minimum-size quadrant.");
      }
      // Halves each bound separately to avoid int overflow on the full int range; the or term
      // rounds up when either bound is odd. Example: xMin 0, xMax 5 gives 2 + 0 + 1 = 3.
      int midpointX =
          (parentRect.xMax >> 1) + (parentRect.xMin >> 1) +
          ((parentRect.xMax | parentRect.xMin) & 1);
      int midpointY =
          (parentRect.yMax >> 1) + (parentRect.yMin >> 1) +
          ((parentRect.yMax | parentRect.yMin) & 1);

      // Subdivide the node into 4 evenly sized nodes, and copy elements into any
      // that they overlap.
      // If there is not enough capacity for 4 more nodes, double capacity.
      if (NodeCount + 4 >= Nodes.Length) {
        // Grows once NodeCount + 4 reaches the array length; for example, NodeCount 29 in 32 slots
        // resizes to 64.
        System.Array.Resize(ref Nodes, Mathf.Max(NodeCount + 4, Nodes.Length*2));
      }
      // Children split at the midpoint, with lower halves ending at midpoint minus 1 and upper
      // halves starting at midpoint. Their order is low x/low y, low x/high y, high x/high y, high
      // x/low y.
      Nodes[NodeCount] = new NodeInfo(
          GeometryUtils.MinMaxRect(
              parentRect.xMin, parentRect.yMin, midpointX-1, midpointY-1));
      Nodes[NodeCount+1]= new NodeInfo(
          GeometryUtils.MinMaxRect(
              parentRect.xMin, midpointY, midpointX-1, parentRect.yMax));
      Nodes[NodeCount+2]= new NodeInfo(
          GeometryUtils.MinMaxRect(
              midpointX, midpointY, parentRect.xMax, parentRect.yMax));
      Nodes[NodeCount+3]= new NodeInfo(
          GeometryUtils.MinMaxRect(
              midpointX, parentRect.yMin, parentRect.xMax, midpointY-1));

      // Each existing item is copied into every child it overlaps, so an item crossing a midpoint
      // ends up in more than one child.
      foreach (var item in Nodes[nodeIdx].Items) {
        for (int i = 0; i < 4; i++) {
          if (GeometryUtils.Overlaps(Nodes[NodeCount+i].Rect, item.Rect)) {
            Nodes[NodeCount+i].Items.Add(item);
          }
        }
      }
      // The parent is edited through the array element because NodeInfo is a struct, and changes
      // to a local copy would not be written back.
      Nodes[nodeIdx].Items = new List<Item>(0);
      Nodes[nodeIdx].IsLeaf = false;
      Nodes[nodeIdx].FirstChildIndex = NodeCount;
      NodeCount += 4;
    }

    /// <summary>
    /// FirstChildIndex is -1 until the node splits; after that its children occupy FirstChildIndex
    /// through FirstChildIndex + 3.
    /// </summary>
    private struct NodeInfo {
      public bool IsLeaf;
      public RectInt Rect;
      public int FirstChildIndex;
      public IList<Item> Items;

      public NodeInfo(RectInt rect) {
        Rect = rect;
        IsLeaf = true;
        Items = new List<Item>();
        FirstChildIndex = -1;
      }
    }

    /// <summary>
    /// Remove and Contains match an item on Rect alone.
    /// </summary>
    private struct Item {
      public readonly RectInt Rect;
      public readonly T Value;

      public Item(RectInt rect, T value) {
        Rect = rect;
        Value = value;
      }
    }
  }
}
