using System.Collections.Generic;

namespace Google.Maps.Util
{
    internal static class ListExtensions
    {
        /// <summary>
        /// Appends the items of the given list, last item first.
        /// </summary>
        public static void AddRangeReversed<T>(this List<T> list, IList<T> items)
        {
            for (int i = items.Count - 1; i >= 0; i--)
            {
                list.Add(items[i]);
            }
        }
    }
}
