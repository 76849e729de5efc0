using System;
using System.Collections.Generic;

namespace Google.Maps.Collections.Generic {
  /// <summary>
  /// Utility class for performing SubsetUnion operations.
  /// </summary>
  internal sealed class DisjointSet<T> {
    /// <summary>
    /// Every element maps to the shared HashSet of its subset, so two elements are in the same
    /// subset exactly when their entries hold the same set reference.
    /// </summary>
    private readonly Dictionary<T, HashSet<T>> Pool;

    public DisjointSet() {
      Pool = new Dictionary<T, HashSet<T>>();
    }

    /// <summary>
    /// Query if DisjointSet contains a value equal to the parameter.
    /// </summary>
    /// <param name="element"> The element to test</param>
    /// <returns>
    /// Returns true if DisjointSet contains an element equal to the parameter;
    /// false otherwise.
    /// </returns>
    public bool ContainsElement(T element) {
      return Pool.ContainsKey(element);
    }

    /// <summary>
    /// Gets the set containing the element.
    /// </summary>
    /// <returns>
    /// The set.
    /// </returns>
    /// <param name="element">Element.</param>
    public HashSet<T> GetSetContaining(T element) {
      // Throws KeyNotFoundException for an element never passed to SubsetUnion; the returned set
      // is the live internal set, so changing it corrupts the pool.
      return Pool[element];
    }

    /// <summary>
    /// Creates the first set containing element1 if element1 has yet to be seen.
    /// If element1 has previously been seen, this does nothing.
    /// </summary>
    /// <param name="element1">Element1.</param>
    private void AddInitialEntryIfElementAbsent(T element1) {
      // A first sighting gets a singleton set, so union on unseen elements works and an element
      // unioned with itself still becomes a set of one.
      if (!Pool.ContainsKey(element1)) {
        var newSet = new HashSet<T>();
        newSet.Add(element1);
        Pool[element1] = newSet;
      }
    }

    /// <summary>
    /// Form a union of the two subsets which contain the elements, if any. That
    /// union can then be obtain from any element.
    /// </summary>
    /// <param name="element1">Element1.</param>
    /// <param name="element2">Element2.</param>
    public void SubsetUnion(T element1, T element2) {
      AddInitialEntryIfElementAbsent(element1);
      AddInitialEntryIfElementAbsent(element2);

      var set1 = Pool[element1];
      var set2 = Pool[element2];
      // Same reference means the elements are already joined; merging anyway would iterate set2
      // while UnionWith mutates it when both are the same set.
      if (!ReferenceEquals(set1, set2)) {
        set1.UnionWith(set2);
        // Every member of the absorbed set is repointed, so later lookups never see the stale
        // set2; cost is linear in set2's size.
        foreach (var element in set2) {
          Pool[element] = set1;
        }
      }
    }

    /// <summary>
    /// For a given non-empty set, select an arbitrary element as the representative
    /// element.
    /// </summary>
    /// <returns>The set representative.</returns>
    /// <param name="values">Values.</param>
    private static T GetSetRepresentative(HashSet<T> values) {
      // HashSet order is unspecified, so the representative can change after a union; compare
      // representatives only between unions.
      using (var enumerator = values.GetEnumerator()) {
        if (enumerator.MoveNext()) {
          return enumerator.Current;
        } else {
          throw new InvalidOperationException("Set may not be empty");
        }
      }
    }

    /// <summary>
    /// Gets a unique representative for the set containing element.
    /// Panics if element is not contained in this DisjointSet.
    /// </summary>
    /// <param name="element">The element to retrieve the representative of.</param>
    public T GetRepresentative(T element) {
      return GetSetRepresentative(Pool[element]);
    }

    /// <summary>
    /// Gets the distinct sets contained in this DisjointSet object.
    /// </summary>
    /// <returns>A HashSet of all distinct sets in this DisjointSet.</returns>
    public HashSet<HashSet<T>> GetSets() {
      var set = new HashSet<HashSet<T>>();
      // Many keys share one set object, and HashSet of HashSet uses reference equality, so each
      // subset is counted once.
      foreach (var value in Pool.Values) {
        set.Add(value);
      }
      return set;
    }

    /// <summary>
    /// Renders all the current sets as a string, in the format "{{val1, val2},
    /// {val3, val4}}".
    /// 
    /// All sets of 1 are included, and all unobserved elements are represented as
    /// sets of 1 (e.g. {val}).
    /// </summary>
    /// <returns>The sets formatted as a string.</returns>
    public override string ToString() {
      var sets = GetSets();
      var strings = new string[sets.Count];
      var index = 0;
      foreach (var set in sets) {
        strings[index] = SetToString(set);
        index += 1;
      }
      return string.Format("{{{0}}}", string.Join(", ", strings));
    }

    private string SetToString(HashSet<T> values) {
      var strs = new List<string>();
      foreach (var val in values) {
        // Throws if an element is null, since ToString is called on each value.
        strs.Add(val.ToString());
      }
      return "{" + string.Join(", ", strs.ToArray()) + "}";
    }
  }
}
