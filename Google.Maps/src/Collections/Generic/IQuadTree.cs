using System.Collections.Generic;
using UnityEngine;

namespace Google.Maps.Collections.Generic
{
    /// <summary>
    /// A quadtree is a tree where each internal node has exactly four
    /// descendants. It is useful for quickly finding values which overlap
    /// a requested area.
    /// </summary>
    /// <remarks>
    /// For more information on QuadTrees, see https://en.wikipedia.org/wiki/Quadtree.
    /// </remarks>
    internal interface IQuadTree<K, V> : IEnumerable<KeyValuePair<K, V>>
    {
        /// <summary>
        /// Adds the given key and value to the QuadTree.
        /// </summary>
        void Add(K key, V value);

        /// <summary>
        /// Removes the tree node associated with the given key.
        /// </summary>
        /// <param name="key">The key to remove.</param>
        /// <returns>Returns true if an entry with the given key was removed or false if one was not.</returns>
        bool Remove(K key);

        /// <summary>
        /// Returns true if this QuadTree contains a value associated with the given key.
        /// </summary>
        /// <param name="key">The key to look up.</param>
        /// <returns>True if there is a value associated with the given key; false if not.</returns>
        bool Contains(K key);

        /// <summary>
        /// Returns true if any value in this QuadTree overlaps the given rectangle.
        /// </summary>
        /// <param name="rect">The rectangle to test.</param>
        /// <returns>True if any value in the tree overlaps the given rectangle; false otherwise.</returns>
        bool Overlaps(RectInt rect);

        /// <summary>
        /// Collects the values whose bounds overlap the given region into the given results.
        /// </summary>
        int GetOverlaps(RectInt rect, ICollection<V> results, int maxResults = int.MaxValue);

        /// <summary>
        /// Removes all elements from this QuadTree.
        /// </summary>
        void Clear();
    }
}
