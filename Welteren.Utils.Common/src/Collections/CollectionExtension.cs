/*
 * Small helpers for lists and collections: a range-limited arg-max, a step size for evenly spaced
 * sampling, array conversions and read-only views. The view methods hand out
 * ReadOnlyCollectionAdapter, which wraps the given collection by reference, so later changes to it
 * show through the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welteren.Utils.Common.ArrayHelpers;

namespace Welteren.Utils.Common.Collections
{
    public static class CollectionExtension
    {
        /// <summary>
        /// Finds the maximum index in an array given certain criteria
        /// </summary>
        /// <param name="values"></param>
        /// <param name="offset">Where to start looking</param>
        /// <param name="length">How long to look for</param>
        /// <returns></returns>
        public static int FindMaxIndex(this IReadOnlyList<long> values, int offset, int length)
        {
            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(offset), "Must be 0 or greater");
            }

            // The scan stops at the end of the list even when offset + length runs past it; ties
            // keep the earliest index, so {3, 9, 9, 1} from offset 0 returns 1.
            var max = Math.Min(offset + length, values.Count);
            var maxIndex = offset;
            // Read before the loop, so offset must be a valid index even when length is 0 or less;
            // in that case offset is returned.
            var current = values[maxIndex];

            for (int index = offset + 1; index < max; index++)
            {
                if (values[index] > current)
                {
                    current = values[index];
                    maxIndex = index;
                }
            }

            return maxIndex;
        }

        public static IEnumerable<T> GetEvenlySpacedSubset<T>(this ICollection<T> list, int count)
        {
            // Float division keeps fractional steps: 10 items and count 4 give 2.5, and asking for
            // more items than exist gives 1.
            var everyX = Math.Max(1, (float)list.Count / count);
            return list.GetEvery(everyX);
        }

        /// <summary>
        /// Returns the same instance when the source is already an array, so writes to the result
        /// reach the source; null stays null.
        /// </summary>
        public static T[] ToArrayIfNotAlready<T>(this IReadOnlyList<T> source) => source is T[] arr ? arr : source?.ToArray();

        public static long[] ToLongArray(this int[] source)
        {
            var ret = new long[source.Length];
            for (int i = 0; i < source.Length; i++)
            {
                ret[i] = source[i];
            }
            return ret;
        }

        /// <summary>
        /// Converts an ICollection of T into an IReadOnlyCollectionLong of T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection"></param>
        /// <returns></returns>
        public static IReadOnlyCollectionLong<T> AsReadOnlyCollectionLong<T>(this ICollection<T> collection) => new ReadOnlyCollectionAdapter<T>(collection);

        public static IReadOnlyCollection<T> AsReadOnlyCollection<T>(this ICollection<T> collection)
        {
            if (collection == null) return null;
            // An input such as List<T> already implements the interface and is returned as-is
            // rather than wrapped.
            if (collection is IReadOnlyCollection<T> alreadyAsReadOnlyCollection) return alreadyAsReadOnlyCollection;
            return new ReadOnlyCollectionAdapter<T>(collection);
        }

    }

    public class ReadOnlyCollectionAdapter<T> : IReadOnlyCollectionLong<T>
    {
        private readonly ICollection<T> _list;

        public ReadOnlyCollectionAdapter(ICollection<T> list)
        {
            _list = list;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Count => _list.Count;

        public long LongCount => _list.LongCount();
    }
}
