/*
 * A binary min-heap kept in an array, where the children of index i sit at 2i+1 and 2i+2. Push
 * appends an element and sifts it up. Pop moves the last element to the root and sifts it down.
 * The collection constructor heapifies a copied array in place. The array grows on demand, and
 * Count marks how many leading slots are in use.
 */
using System;
using System.Collections.Generic;

namespace Google.Maps.Collections.Generic {
  internal class MinHeap<T> {
    public const int DefaultCapacity = 255;

    private T[] Elems;
    private IComparer<T> _Comparer;

    public MinHeap(IComparer<T> comparer = null) : this(DefaultCapacity, comparer) { }

    public MinHeap(int capacity, IComparer<T> comparer = null) {
      Comparer = comparer;
      Elems = new T[capacity];
      Count = 0;
    }

    public MinHeap(ICollection<T> elems, IComparer<T> comparer = null) {
      Comparer = comparer;
      Elems = new T[elems.Count];
      elems.CopyTo(Elems, 0);
      Count = Elems.Length;
      BuildHeap();
    }

    public int Count { get; private set; }

    public int Capacity {
      get {
        return Elems.Length;
      }
      set {
        if (value < 0) {
          throw new ArgumentException("Can not set negative capacity.");
        }
        // Capacity never drops below Count, so stored elements are kept; for example, setting 2
        // with Count 5 resizes to 5.
        Array.Resize(ref Elems, Math.Max(Count, value));
      }
    }

    private IComparer<T> Comparer {
      get {
        return _Comparer;
      }
      set {
        // A null comparer falls back to Comparer<T>.Default only when T implements IComparable or
        // IComparable<T>; otherwise construction fails with ArgumentNullException.
        if (value == null) {
          if (typeof(IComparable).IsAssignableFrom(typeof(T)) ||
              typeof(IComparable<T>).IsAssignableFrom(typeof(T))) {
            value = Comparer<T>.Default;
          }
        }
        if (value == null) {
          throw new ArgumentNullException(
              "value", string.Format("No Comparer provided and no default for type {0}",
              typeof(T).Name));
        }
        _Comparer = value;
      }
    }

    private static int Left(int index) {
      return (index << 1) + 1;
    }

    private static int Right(int index) {
      return (index << 1) + 2;
    }

    private static int Parent(int index) {
      // For index 0 the arithmetic shift gives -1, which stops HeapifyUp at the root.
      return (index - 1) >> 1;
    }

    private void HeapifyUp() {
      var i = Count - 1;
      var val = Elems[i];
      var parentIdx = Parent(i);
      // Larger parents shift down one level and the new element is written once at the end:
      // pushing 1 onto [2, 5, 3] moves 5 to index 3 and 2 to index 1, and puts 1 at index 0.
      while (parentIdx >= 0 && Comparer.Compare(val, Elems[parentIdx]) < 0) {
        Elems[i] = Elems[parentIdx];
        i = parentIdx;
        parentIdx = Parent(i);
      }
      Elems[i] = val;
    }

    private void HeapifyDown(int index = 0) {
      var root = Elems[index];
      int prev;
      do {
        prev = index;
        var left = Left(prev);
        var right = Right(prev);
        // Each pass picks the smallest of the node and its two children and moves the sinking
        // element into that slot. It stops when the node itself is smallest.
        if (left < Count && Comparer.Compare(Elems[left], Elems[index]) < 0) {
          index = left;
        }
        if (right < Count && Comparer.Compare(Elems[right], Elems[index]) < 0) {
          index = right;
        }
        Elems[prev] = Elems[index];
        Elems[index] = root;
      } while (index != prev);
    }

    private void BuildHeap() {
      // Going from the last index back to 0 makes every subtree a heap before its parent is
      // sifted.
      for (var i = Count - 1; i >= 0; i--) {
        HeapifyDown(i);
      }
    }

    public void Push(T val) {
      if (Count == Capacity) {
        // The new capacity is double plus one, so a zero-capacity heap built from an empty
        // collection still grows: 0 becomes 1 and 255 becomes 511.
        Capacity = (Capacity << 1) + 1;
      }
      Elems[Count++] = val;
      HeapifyUp();
    }

    public T Peek() {
      if (Count == 0) {
        throw new InvalidOperationException("Cannot peek into empty heap.");
      }
      return Elems[0];
    }

    public T Pop() {
      if (Count == 0) {
        throw new InvalidOperationException("Cannot pop from empty heap.");
      }
      T result = Elems[0];
      Elems[0] = Elems[Count - 1];
      // Clearing the vacated slot drops the heap's reference to the moved element.
      Elems[Count - 1] = default(T);
      Count--;
      HeapifyDown(0);
      return result;
    }

    public void Clear() {
      // Clears every slot but keeps the array, so the capacity stays the same.
      Array.Clear(Elems, 0, Elems.Length);
      Count = 0;
    }
  }
}
