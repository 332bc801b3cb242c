/*
 * Extension helpers for sequences: lazy projections that pair items with their index or their
 * predecessor, zips that stop at the shortest input, fixed-size batching, pair enumeration, and
 * flattening of two- and three-dimensional arrays. The selection helpers keep every element tied
 * for the smallest or largest key, not just one. Methods written with yield return run none of
 * their body until the result is enumerated, so errors such as a bad batch size surface at the
 * first MoveNext. ForEach, ForEachWithIndex, the selection helpers and IsNullOrEmpty run
 * immediately.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welteren.Utils.Common.Collections
{
    public static class EnumerableExtensions
    {
        public static IEnumerable<long> AsLong(this IEnumerable<int> sequence)
        {
            return sequence.Select(n => (long)n);
        }

        /// <summary>
        /// Because &amp;&amp; short-circuits, second is not advanced once first is exhausted, so
        /// lengths 3 and 5 give three results and read only three items of second.
        /// </summary>
        public static IEnumerable<TResult> EquiZip<TFirst, TSecond, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, Func<TFirst, TSecond, TResult> zipFunc)
        {
            var firstEnum = first.GetEnumerator();
            var secondEnum = second.GetEnumerator();

            while (firstEnum.MoveNext() && secondEnum.MoveNext())
            {
                yield return zipFunc(firstEnum.Current, secondEnum.Current);
            }
        }

        //does the equivalent of MinBy but returns all found elemets instead of just one, no matter how many times that one element was found
        public static List<T> MinByReplacement<T, U>(this IEnumerable<T> enumerable, Func<T, U> selector) where U : IComparable
        {
            // The first item seeds both the key and the list, so an empty input returns an empty
            // list without calling the selector.
            var firstMinDone = false;
            U minValue = default(U);
            var list = new List<T>();
            foreach (var item in enumerable)
            {
                var min = selector(item);
                if (!firstMinDone)
                {
                    firstMinDone = true;
                    list.Add(item);
                    minValue = min;
                }
                else
                {
                    // With keys 3, 1, 1, 2: 3 is seeded, the first 1 compares lower and restarts
                    // the list, the second 1 ties and is appended, and 2 is ignored, giving both
                    // items keyed 1 in input order.
                    var comparison = min.CompareTo(minValue);
                    if (comparison < 0) //new min
                    {
                        list.Clear();
                        list.Add(item);
                        minValue = min;
                    }

                    if (comparison == 0)
                    {
                        list.Add(item);
                    }
                }
            }
            return list;
        }

        public static List<T> MaxByReplacement<T, U>(this IEnumerable<T> enumerable, Func<T, U> selector) where U : IComparable
        {
            // Mirror of the method above: a strictly larger key restarts the list, an equal key is
            // appended, so ties come back in input order.
            var firstMinDone = false;
            U minValue = default(U);
            var list = new List<T>();
            foreach (var item in enumerable)
            {
                var min = selector(item);
                if (!firstMinDone)
                {
                    firstMinDone = true;
                    list.Add(item);
                    minValue = min;
                }
                else
                {
                    var comparison = min.CompareTo(minValue);
                    if (comparison > 0) //new max
                    {
                        list.Clear();
                        list.Add(item);
                        minValue = min;
                    }

                    if (comparison == 0)
                    {
                        list.Add(item);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Only the first min(Length, maxItemCount) elements are scanned, seeded with index 0. An
        /// empty array throws IndexOutOfRangeException, and maxItemCount 3 on five items examines
        /// indices 0 to 2. The kept item changes only when comparer.Compare(item, current) &lt; 0,
        /// so earlier items win ties.
        /// </summary>
        public static T MaxByReplacement<T>(this T[] enumerable, IComparer<T> comparer, int maxItemCount = int.MaxValue)
        {
            var currentMin = enumerable[0];
            var size = Math.Min(enumerable.Length, maxItemCount);
            for (var index = 1; index < size; index++)
            {
                var item = enumerable[index];
                if (comparer.Compare(item, currentMin) < 0)
                {
                    currentMin = item;
                }
            }
            return currentMin;
        }

        public static void ForEachWithIndex<T>(this IEnumerable<T> enumerable, Action<T, int> handler)
        {
            int idx = 0;
            foreach (T item in enumerable)
                handler(item, idx++);
        }

        public static void ForEach<T>(this IEnumerable<T> enumerable, Action<T> handler)
        {
            foreach (T item in enumerable)
                handler(item);
        }

        public static IEnumerable<TResult> SelectWithIndex<TSource, TResult>(this IEnumerable<TSource> enumerable, Func<TSource, int, TResult> selectFunc)
        {
            var idx = 0;
            foreach (var item in enumerable)
                yield return selectFunc(item, idx++);
        }

        /// <summary>
        /// Every item adds one to the float accumulator and each emitted item subtracts step,
        /// giving an average spacing of step. With step 1.5 it emits positions 0, 2, 3, 5, 6 and so
        /// on, and a step of 1 or less emits every item.
        /// </summary>
        public static IEnumerable<T> GetEvery<T>(this IEnumerable<T> list, float step)
        {
            float accumulator = 0;
            foreach (T item in list)
            {
                if (accumulator >= 0) //allows negatives to set where it starts
                {
                    yield return item;
                    accumulator -= step;
                }
                accumulator += 1;
            }
        }

        /// <summary>
        /// n items give n - 1 projections, so a single-item sequence yields nothing; previous is
        /// updated after each yield.
        /// </summary>
        public static IEnumerable<TResult> SelectWithPrevious<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TSource, TResult> projection)
        {
            using (var iterator = source.GetEnumerator())
            {
                if (!iterator.MoveNext())
                {
                    yield break; //if no items, return an empty list right away
                }
                var previous = iterator.Current;
                while (iterator.MoveNext())
                {
                    yield return projection(previous, iterator.Current);
                    previous = iterator.Current;
                }
            }
        }

        /// <summary>
        /// Walks each dimension from its lower to its upper bound inclusive, so non-zero lower
        /// bounds are honoured. Output is row-major, for example [0,0], [0,1], [1,0], [1,1].
        /// </summary>
        public static IEnumerable<T> AsEnumerable<T>(this T[,] array)
        {
            for (var i = array.GetLowerBound(0); i <= array.GetUpperBound(0); i++)
            {
                for (var j = array.GetLowerBound(1); j <= array.GetUpperBound(1); j++)
                {
                    yield return array[i, j];
                }
            }
        }

        public static IEnumerable<T> AsEnumerable<T>(this T[,,] array)
        {
            for (var i = array.GetLowerBound(0); i <= array.GetUpperBound(0); i++)
            {
                for (var j = array.GetLowerBound(1); j <= array.GetUpperBound(1); j++)
                {
                    for (var k = array.GetLowerBound(2); k <= array.GetUpperBound(2); k++)
                    {
                        yield return array[i, j, k];
                    }
                }
            }
        }

        public static IEnumerable<TResult> ZipThree<T1, T2, T3, TResult>(this IEnumerable<T1> source, IEnumerable<T2> second, IEnumerable<T3> third, Func<T1, T2, T3, TResult> func)
        {
            using (IEnumerator<T1> e1 = source.GetEnumerator())
            using (IEnumerator<T2> e2 = second.GetEnumerator())
            using (IEnumerator<T3> e3 = third.GetEnumerator())
            {
                while (e1.MoveNext() && e2.MoveNext() && e3.MoveNext())
                {
                    yield return func(e1.Current, e2.Current, e3.Current);
                }
            }
        }

        /// <summary>
        /// Zip a dynamic number of collections as one.
        /// </summary>
        /// <typeparam name="T">The type contained in the lists.</typeparam>
        /// <param name="lists">A list of enumerable lists to be zipped.</param>
        /// <returns>A sequence of zipped lists of Ts (i.e. lists of lists). </returns>
        public static IEnumerable<IEnumerable<T>> ZipMultiple<T>(this IEnumerable<IEnumerable<T>> lists)
        {
            // Get enumerators from each of the enumerated lists.
            var enumeratorEnumeration = lists
                .Select(list => list == null ? null : list.GetEnumerator())
                .ToList();

            // The null check sits inside try so enumerators already obtained for the other inputs
            // are still disposed when the exception is thrown. All stops at the first MoveNext
            // returning false, and each step yields a new list. With no inner sequences, All is
            // true on the empty list, so empty lists are yielded without end.
            try
            {
                // Check for null items in the lists of lists.
                if (enumeratorEnumeration.Any(enumerator => enumerator == null))
                {
                    throw new ArgumentNullException(
                        "lists",
                        "One of the enumerations being zipped was null.");
                }

                // Loop over each enumeration, yielding its contents one enumeration at a time.
                while (enumeratorEnumeration.All(e => e.MoveNext()))
                {
                    // Yield the most-recently enumerated value from each of the lists.
                    yield return enumeratorEnumeration.Select(e => e.Current).ToList();
                }
            }
            finally
            {
                // Clean up the enumerators.
                enumeratorEnumeration.ForEach(e => { if (e != null) e.Dispose(); });
            }
        }

        public static IEnumerable<TSource[]> Batch<TSource>(this IEnumerable<TSource> source, int batchSize)
        {
            // bucket is reset to null after each yield, so every full batch is a fresh array that
            // callers may keep. For 7 items and batchSize 3 the result is arrays of 3, 3 and 1. A
            // batchSize of 0 fails on the first item because the array has no slot.
            int count = 0;
            TSource[] bucket = null;

            foreach (var item in source)
            {
                if (bucket == null)
                    bucket = new TSource[batchSize];

                bucket[count++] = item;

                if (count != batchSize)
                    continue;

                yield return bucket;

                bucket = null;
                count = 0;
            }

            // Return the last bucket with all remaining elements
            if (bucket != null && count > 0)
            {
                Array.Resize(ref bucket, count);
                yield return bucket;
            }
        }

        public static IEnumerable<Tuple<T, T>> EnumerateAllPairs<T>(this IEnumerable<T> items)
        {
            // The input is buffered once, then each pair of distinct positions is yielded with the
            // earlier item first, n*(n-1)/2 pairs: a, b, c gives (a,b), (a,c), (b,c). Equal values
            // at different positions still pair.
            var list = items.ToList();
            for (int list1Index = 0; list1Index < list.Count; list1Index++)
            {
                for (int list2index = list1Index + 1; list2index < list.Count; list2index++)
                {
                    yield return Tuple.Create(list[list1Index], list[list2index]);
                }
            }
        }

        public static IEnumerable<T> RepeatSequence<T>(this IEnumerable<T> items, int times)
        {
            // items is enumerated afresh for each repetition, so a one-shot sequence will not
            // repeat. times 0 gives an empty result, and a negative value makes Enumerable.Range
            // throw at the call.
            return Enumerable.Range(0, times).SelectMany(x => items);
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> enumeration)
        {
            // Any reads at most one element, which a one-shot sequence cannot give back.
            return enumeration == null || !enumeration.Any();
        }
    }
}
