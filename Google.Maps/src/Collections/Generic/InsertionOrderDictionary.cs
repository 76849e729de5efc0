/*
 * Keeps key-value pairs in a linked list in the order their keys were first added, alongside a
 * dictionary from each key to its list node. Lookup, replacement and removal reach the node
 * through the dictionary in constant time. Enumeration, Keys and Values walk the list, so they
 * report pairs oldest first. Add, Remove and Clear change both structures together, and the
 * indexer edits the shared node in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Google.Maps.Collections.Generic {
  /// <summary>
  /// InsertionOrderDictionary is an IDictionary implementation that maintains key
  /// ordering by insertion order, instead of by key as with
  /// System.Collections.Generic.Dictionary.
  /// </summary>
  internal class InsertionOrderDictionary<TKey, TValue> : IDictionary<TKey, TValue> {
    readonly LinkedList<KeyValuePair<TKey, TValue>> InsertionOrderList;
    readonly Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>>
        KeyToElementMapping;

    public InsertionOrderDictionary() {
      InsertionOrderList = new LinkedList<KeyValuePair<TKey, TValue>>();
      KeyToElementMapping =
          new Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>>();
    }

    public ICollection<TKey> Keys {
      get {
        // Builds a new list on each call, so the result is a read-only snapshot in insertion order
        // that later changes do not affect.
        var keys = new List<TKey>(InsertionOrderList.Count);
        foreach (var kvPair in InsertionOrderList) {
          keys.Add(kvPair.Key);
        }
        return new ReadOnlyCollection<TKey>(keys);
      }
    }

    public ICollection<TValue> Values {
      get {
        var values = new List<TValue>(InsertionOrderList.Count);
        foreach (var kvPair in InsertionOrderList) {
          values.Add(kvPair.Value);
        }
        return new ReadOnlyCollection<TValue>(values);
      }
    }

    public int Count { get { return InsertionOrderList.Count; } }

    bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly { get { return false; } }

    public TValue this[TKey key] {
      get { return KeyToElementMapping[key].Value.Value; }
      set {
        // Replacing an existing key overwrites the pair inside its current node, so the key keeps
        // its original position; a new key is appended at the end.
        if (ContainsKey(key)) {
          KeyToElementMapping[key].Value =
              new KeyValuePair<TKey, TValue>(key, value);
        } else {
          Add(key, value);
        }
      }
    }

    public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() {
      return InsertionOrderList.GetEnumerator();
    }

    public void Clear() {
      InsertionOrderList.Clear();
      KeyToElementMapping.Clear();
    }

    public void Add(TKey key, TValue value) {
      // Null keys are refused before the lookup, and a duplicate key throws rather than replacing
      // the old value.
      if (ReferenceEquals(key, null)) {
        throw new ArgumentNullException("key cannot be null.");
      }
      if (KeyToElementMapping.ContainsKey(key)) {
        throw new ArgumentException(
            string.Format("An item with key {0} has already been added", key));
      }
      InsertionOrderList.AddLast(new KeyValuePair<TKey, TValue>(key, value));
      // Last is the node just appended, so the mapping points at the same node the list holds,
      // which lets Remove unlink it in constant time.
      KeyToElementMapping.Add(key, InsertionOrderList.Last);
    }

    public bool ContainsKey(TKey key) {
      return KeyToElementMapping.ContainsKey(key);
    }

    public bool Remove(TKey key) {
      bool keyAlreadyExists = KeyToElementMapping.ContainsKey(key);
      if (keyAlreadyExists) {
        // The node is fetched before the key is dropped so it can still be unlinked from the order
        // list.
        var existingNode = KeyToElementMapping[key];
        KeyToElementMapping.Remove(key);
        InsertionOrderList.Remove(existingNode);
      }
      return keyAlreadyExists;
    }

    public bool TryGetValue(TKey key, out TValue value) {
      LinkedListNode<KeyValuePair<TKey, TValue>> linkedListNode;
      var result = KeyToElementMapping.TryGetValue(key, out linkedListNode);
      // On a miss the out value is default(TValue), for example 0 for int or null for a reference
      // type.
      value = result ? linkedListNode.Value.Value : default(TValue);
      return result;
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }

    void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item) {
      Add(item.Key, item.Value);
    }

    bool ICollection<KeyValuePair<TKey, TValue>>.Contains(
        KeyValuePair<TKey, TValue> item) {
      if (KeyToElementMapping.ContainsKey(item.Key)) {
        // The stored pair must match on the value too, using KeyValuePair's default equality, not
        // just on the key.
        return KeyToElementMapping[item.Key].Value.Equals(item);
      }
      return false;
    }

    void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(
        KeyValuePair<TKey, TValue>[] array,
        int arrayIndex) {
      if (ReferenceEquals(array, null)) {
        throw new ArgumentNullException("array cannot be null.");
      }
      // The start index must lie inside the array, and the space from it must hold Count pairs:
      // with a 10-slot array and 3 pairs, arrayIndex 7 fits and 8 throws.
      if (arrayIndex < 0 || arrayIndex >= array.Length) {
        throw new ArgumentOutOfRangeException(
            "arrayIndex out of bounds of the specified array");
      }
      if (array.Length - arrayIndex < this.Count) {
        throw new ArgumentException(string.Format(
            "The number of elements in the {0} is greater than the available space from arrayIndex to the end of the destination array.",
            GetType()));
      }
      foreach (var item in this) {
        array[arrayIndex++] = item;
      }
    }

    bool ICollection<KeyValuePair<TKey, TValue>>.Remove(
        KeyValuePair<TKey, TValue> item) {
      // Removes only when both the key and the value match the stored pair.
      if (((ICollection<KeyValuePair<TKey, TValue>>)this).Contains(item)) {
        return Remove(item.Key);
      }
      return false;
    }
  }
}
