using System.Collections.Generic;

namespace Google.Maps.Util
{
    /// <summary>
    /// Utility class for operating on dictionaries.
    /// </summary>
    internal static class DictionaryUtils
    {
        /// <summary>
        /// Adds a value to a <see cref="Dictionary{T,V}"/> of <see cref="HashSet{V}"/>.
        /// </summary>
        public static void Add<T, TV>(Dictionary<T, HashSet<TV>> dictionary, T key, TV singleValue)
        {
            HashSet<TV> valueHashSet;

            // Makes the set on the first add for a key; later adds of the same value do nothing.
            if (!dictionary.TryGetValue(key, out valueHashSet))
            {
                valueHashSet = new HashSet<TV>();
                dictionary.Add(key, valueHashSet);
            }

            valueHashSet.Add(singleValue);
        }

        /// <summary>
        /// Creates a Dictionary<T, T> that is an identity mapping
        /// onto the given items.
        /// </summary>
        public static Dictionary<T, T> CreateIdentityMap<T>(IEnumerable<T> items)
        {
            Dictionary<T, T> dictionary = new Dictionary<T, T>();
            foreach (T item in items)
            {
                // Add throws ArgumentException on a duplicate item.
                dictionary.Add(item, item);
            }
            return dictionary;
        }
    }
}
