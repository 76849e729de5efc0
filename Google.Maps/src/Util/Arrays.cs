using System;
using System.Collections.Generic;

namespace Google.Maps.Util
{
    internal static class Arrays
    {
        /// <summary>
        /// Converts an array to a string.
        /// </summary>
        /// <typeparam name="T">Element type of array.</typeparam>
        /// <param name="separator">A separator to be inserted between individual elements.</param>
        /// <param name="values">The array to be converted to a string.</param>
        /// <returns>The string representation of the array.</returns>
        public static string ArrayToString<T>(string separator, T[] values)
        {
            // Each element's ToString is called directly, so a null element in a reference-type
            // array throws NullReferenceException.
            var strings = new string[values.Length];
            for (var i = 0; i < values.Length; i++)
            {
                strings[i] = values[i].ToString();
            }

            return string.Join(separator, strings);
        }

        /// <summary>
        /// Concatenates two arrays into a single (possibly new) array.
        /// </summary>
        /// <typeparam name="T">Element type of arrays.</typeparam>
        /// <param name="first">The first array.</param>
        /// <param name="second">The second array.</param>
        /// <returns>The concatenated array.</returns>
        public static T[] Concat<T>(T[] first, T[] second)
        {
            // Always allocates a new array, even when one input is empty; a null input throws.
            var array = new T[first.Length + second.Length];
            first.CopyTo(array, 0);
            // The second array starts at index first.Length, e.g. lengths 2 and 3 fill indices
            // 0–1, then 2–4.
            second.CopyTo(array, first.Length);
            return array;
        }

        /// <summary>
        /// Copies an integer array, adding a delta to each element in the destination array.
        /// </summary>
        /// <param name="src">The source array.</param>
        /// <param name="dest">The destination array.</param>
        /// <param name="indexOffset">Index in the destination array to begin storing values.</param>
        /// <param name="valueDelta">Value to add to each element.</param>
        public static void CopyIntArrayWithDelta(int[] src, int[] dest, int indexOffset, int valueDelta)
        {
            for (var i = 0; i < src.Length; i++)
            {
                // The caller must size dest so indexOffset + src.Length fits; e.g. src {0,1,2},
                // offset 4, delta 10 writes 10,11,12 into dest[4..6].
                dest[i + indexOffset] = src[i] + valueDelta;
            }
        }

        /// <summary>
        /// Tests whether or not two arrays are equal. 
        /// </summary>
        /// <typeparam name="T">Element type of arrays.</typeparam>
        /// <param name="a1">The first array.</param>
        /// <param name="a2">The second array.</param>
        /// <param name="comparer">An optional comparer to be used.</param>
        /// <returns><c>true</c> if both arrays represent the same sequence, <c>false</c> otherwise.</returns>
        public static bool AreEqual<T>(T[] a1, T[] a2, IEqualityComparer<T> comparer = null)
        {
            // This catches two nulls as well as the same instance, so two null arrays compare
            // equal.
            if (ReferenceEquals(a1, a2))
            {
                return true;
            }

            if ((null == a1) || (null == a2))
            {
                return false;
            }

            if (a1.Length != a2.Length)
            {
                return false;
            }

            for (var i = 0; i < a1.Length; i++)
            {
                // Without a comparer, a null element in a1 throws NullReferenceException rather
                // than comparing as false.
                var testResult = (null == comparer) ? a1[i].Equals(a2[i]) : comparer.Equals(a1[i], a2[i]);
                if (!testResult)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Computes the extents (minimum and maximum) values in a 2d array.
        /// </summary>
        /// <typeparam name="T">Element type of array.</typeparam>
        /// <param name="values">Array values to find minimum and maximum values.</param>
        /// <param name="min">Minimum value.</param>
        /// <param name="max">Maximum value.</param>
        /// <param name="comparer">An optional comparer to be used.</param>
        public static void Extents<T>(T[,] values, out T min, out T max, IComparer<T> comparer = null)
            where T : IComparable<T>
        {
            if (null == values)
            {
                // The output parameters cannot be assigned from an empty or null array, so both
                // cases throw instead of returning defaults.
                throw new ArgumentNullException("values", "Array must be non-null.");
            }

            if (values.Length == 0)
            {
                throw new ArgumentException("Array must not be length 0.", "values");
            }

            // Assume all values are equals, then loop to find extents.
            min = max = values[0, 0];
            for (var i = 0; i < values.GetLength(0); i++)
            {
                for (var j = 0; j < values.GetLength(1); j++)
                {
                    var value = values[i, j];
                    if (null == comparer)
                    {
                        // Only strictly smaller or larger values replace the current extreme, so
                        // on ties the first one found is kept.
                        min = (value.CompareTo(min) < 0) ? value : min;
                        max = (value.CompareTo(max) > 0) ? value : max;
                    }
                    else
                    {
                        min = (comparer.Compare(value, min) < 0) ? value : min;
                        max = (comparer.Compare(value, max) > 0) ? value : max;
                    }
                }
            }
        }
    }
}
