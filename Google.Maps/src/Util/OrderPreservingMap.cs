using System;
using System.Collections.Generic;

namespace Google.Maps.Util
{
  /// <summary>
  /// A binary-search tree-based map that can remain order-preserving while adding new elements.
  /// </summary>
  internal class OrderPreservingMap
  {
    internal class RemapArgs : EventArgs
    {
    }

    internal class CodomainExhaustedException : System.Exception
    {
    }

    /// <summary>
    /// Event fired when the map has been recomputed.
    /// </summary>
    public event EventHandler<RemapArgs> RemapEvent;

    /// <summary>
    /// The root of the binary search tree.
    /// </summary>
    private Node Root;

    /// <summary>
    /// A dictionary is used to store all associated keys (and their mappings) for
    /// efficient reconstruction of the search tree.
    /// </summary>
    private readonly Dictionary<int, int> Map = new Dictionary<int, int>();

    /// <summary>
    /// The minimum target value to use when a new image is needed.
    /// </summary>
    private readonly int CodomainMin;

    /// <summary>
    /// The maximum target value to use when an new image is needed.
    /// </summary>
    private readonly int CodomainMax;

    /// <summary>
    /// Instantiates a new OrderPreservingMap with the given bounds for its codomain.
    /// </summary>
    /// <param name="codomainMin">The minimum target value to use when a new image is needed.</param>
    /// <param name="codomainMax">The maximum target value to use when an new image is needed.</param>
    public OrderPreservingMap(int codomainMin, int codomainMax)
    {
        CodomainMin = codomainMin;
        CodomainMax = codomainMax;
    }

    /// <summary>
    /// Recursively descend the binary search tree and ensure a node exists.
    /// </summary>
    /// <param name="x">Key for the node.</param>
    /// <param name="node">Parent node to search under.</param>
    void EnsureNode(int x, ref Node node)
    {
        if (node == null)
        {
            // Base case, make node.
            node = new Node(null, null, x);
        }
        else if (x < node.X)
        {
            // Otherwise search left.
            EnsureNode(x, ref node.Left);
        }
        else if (x > node.X)
        {
            // Otherwise search right.
            EnsureNode(x, ref node.Right);
        }
    }

    /// <summary>
    /// Attempts to find a node and return its value. Otherwise, attempts to Extend its codomain by searching within
    /// the range of [codomainMin, codomainMax] (inclusive).
    /// </summary>
    /// <param name="x">The search key.</param>
    /// <param name="node">The search node.</param>
    /// <param name="codomainMin">The minimum value (inclusive) in the range to search.</param>
    /// <param name="codomainMax">The maximum value (inclusive) in the range to search.</param>
    /// <returns>Success (true) or failure (false) to extend the codomain.</returns>
    private bool TryExtendImage(int x, ref Node node, int codomainMin, int codomainMax)
    {
        // An empty range means there is no free value between the neighbours, and the caller must
        // repopulate.
        if (codomainMin > codomainMax)
        {
            return false;
        }
        if (node == null)
        {
            // A new key takes the midpoint of the gap left between its tree neighbours. Repeated
            // insertions into the same gap halve it until it is empty.
            Map[x] = codomainMin + (codomainMax - codomainMin) / 2;
            EnsureNode(x, ref node);
            return true;
        }
        else if (x < node.X)
        {
            // Keys to the left must map below this node's value, so the upper bound narrows to
            // that value minus 1.
            return TryExtendImage(x, ref node.Left, codomainMin, Map[node.X] - 1);
        }
        else if (x > node.X)
        {
            return TryExtendImage(x, ref node.Right, Map[node.X] + 1, codomainMax);
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// If a mapping for <paramref name="x"/> is not present, tries to add one that is ordered compared to its
    /// neighbors. If there is no room for it, the whole map is recomputed.
    /// Otherwise, do nothing.
    /// </summary>
    /// <returns>False if the whole map had to be recomputed, otherwise true.</returns>
    public bool TryExtendDomain(int x)
    {
        // Recomputing changes existing values. RemapEvent is raised so that holders of old values
        // can update.
        if (!Map.ContainsKey(x) && !TryExtendImage(x, ref Root, CodomainMin, CodomainMax))
        {
            var keys = new List<int>(Map.Keys);
            keys.Add(x);
            Populate(keys);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Apply the map.
    /// </summary>
    /// <param name="x">Key to map.</param>
    /// <returns>Mapped value.</returns>
    public int Apply(int x)
    {
        return Map[x];
    }

    /// <summary>
    /// Completely recompute this map, by evenly allocating its codomain for all values in <paramref name="values"/>.
    /// After this method executes, the entire codomain will be in use.
    /// </summary>
    public void Populate(List<int> values)
    {
        if (values.Count == 0)
        {
            return;
        }

        // The copy keeps the caller's list unsorted, and sorting makes the assigned values follow
        // key order.
        values = new List<int>(values);
        values.Sort();
        int size = CodomainMax - CodomainMin + 1;
        if (size < values.Count)
        {
            throw new CodomainExhaustedException();
        }

        Map.Clear();
        Root = null;

        for (int i = 0; i < values.Count; i++)
        {
            int x = values[i];
            // Values are spread evenly across the codomain. For example, 4 keys in [0, 99] get 0,
            // 25, 50 and 75, leaving gaps for later insertions. The multiplication can overflow
            // for very large ranges.
            Map[x] = CodomainMin + i * size / values.Count;
            // Keys are inserted in sorted order, so the tree degenerates into a right-leaning
            // chain, and lookup depth grows with the number of keys.
            EnsureNode(x, ref Root);
        }

        if (RemapEvent != null)
        {
            RemapEvent(this, new RemapArgs());
        }
    }

    /// <summary>
    /// Represents one internal search node.
    /// </summary>
    private class Node
    {
        /// <summary>
        /// Left subtree of the map.
        /// </summary>
        public Node Left;
        /// <summary>
        /// Right subtree of the map.
        /// </summary>
        public Node Right;
        /// <summary>
        /// Key mapped by this node.
        /// </summary>
        public int X;

        /// <summary>
        /// Instantiates a new node.
        /// </summary>
        /// <param name="left">Left subtree.</param>
        /// <param name="right">Right subtree.</param>
        /// <param name="x">Key.</param>
        public Node(Node left, Node right, int x)
        {
            Left = left;
            Right = right;
            X = x;
        }
    }
  }
}
