/*
 * Specializes MinHeap for key-value pairs, ordering them by key with the key type's default
 * comparer and ignoring values, so Pop returns a pair with the smallest key.
 */
using System.Collections.Generic;

namespace Google.Maps.Collections.Generic {
  /// <summary>
  /// Adapter for using Heap with KeyValuePairs.
  /// </summary>
  internal class KeyValueMinHeap<K, V> : MinHeap<KeyValuePair<K, V>> {
    public KeyValueMinHeap() : base(new KeyComparer()) { }

    public KeyValueMinHeap(int capacity) : base(capacity, new KeyComparer()) { }

    public KeyValueMinHeap(ICollection<KeyValuePair<K, V>> elems) :
        base (elems, new KeyComparer()) { }

    public void Push(K key, V value) {
      this.Push(new KeyValuePair<K, V>(key, value));
    }

    /// <summary>
    /// Sorts KeyValuePairs by their keys.
    /// </summary>
    public class KeyComparer : IComparer<KeyValuePair<K, V>>  {
      /// <summary>
      /// Values never take part, so pairs with equal keys come out in no promised order.
      /// </summary>
      public int Compare(KeyValuePair<K, V> lhs, KeyValuePair<K, V> rhs) {
        return Comparer<K>.Default.Compare(lhs.Key, rhs.Key);
      }
    }
  }
}
