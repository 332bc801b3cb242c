/*
 * Extension helpers for IArray and IArray2D. They enumerate a one-dimensional array, or a
 * rectangle of a two-dimensional array in row order, lazily. They also copy to a plain array, fill
 * every cell, and find the minimum and maximum in one pass while ignoring skipped values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welteren.Utils.Common.Collections;

namespace Welteren.Utils.Common.QSUtils
{
    public static class IArrayExtensions
    {
        /// <summary>
        /// Enumeration is deferred: cells are read only as the caller iterates.
        /// </summary>
        public static IEnumerable<T> AsEnumerable<T>(this IArray<T> array)
        {
            for (int i = 0; i < array.Length; i++)
            {
                yield return array[i];
            }
        }

        #region MinMax

        public static Tuple<double, double> MinMax(this IEnumerable<double> array)
        {
            // NaN values are skipped, so {3, NaN, -1} gives (-1, 3).
            return array.MinMax(Math.Min, Math.Max, double.IsNaN);
        }

        /// <summary>
        /// The first value that is not skipped seeds both min and max. If every value is skipped,
        /// or the input is empty, the result is (default, default), which is (0, 0) for doubles.
        /// </summary>
        public static Tuple<T, T> MinMax<T>(this IEnumerable<T> array, Func<T, T, T> getMin, Func<T, T, T> getMax,
            Func<T, bool> skipValue)
        {
            bool maxFound = false;
            T max = default(T), min = default(T);

            array.Where(v => !skipValue(v)).ForEach(val =>
            {
                if (!maxFound)
                {
                    max = min = val;
                    maxFound = true;
                    return;
                }

                max = getMax(max, val);
                min = getMin(min, val);
            });

            return new Tuple<T, T>(min, max);
        }
        #endregion

        /// <summary>
        /// Fills row by row, with the width index varying fastest.
        /// </summary>
        public static void SetAll<T>(this IArray2D<T> array, T value)
        {
            for (int h = 0; h < array.Height; h++)
            {
                for (int w = 0; w < array.Width; w++)
                {
                    array[w, h] = value;
                }
            }
        }

        public static IEnumerable<T> AsEnumerable<T>(this IArray2D<T> array)
        {
            return array.AsEnumerable(0, 0, array.Width, array.Height);
        }

        /// <summary>
        /// Yields rows from top downward and cells left to right within each row. A 2×2 rectangle
        /// at (l, t) yields (l, t), (l+1, t), (l, t+1), (l+1, t+1).
        /// </summary>
        public static IEnumerable<T> AsEnumerable<T>(this IArray2D<T> array, int left, int top, int width, int height)
        {
            for (int y = top; y < top + height; y++)
            {
                for (int x = left; x < left + width; x++)
                {
                    yield return array[x, y];
                }
            }
        }

        /// <summary>
        ///     Create a new linear array containing all the elements from the array
        /// </summary>
        /// <returns></returns>
        public static T[] ToArray<T>(this IArray<T> self)
        {
            // Reads each cell through the interface indexer into a new plain array of the same
            // length.
            var temp = new T[self.Length];

            for (var i = 0; i < self.Length; i++)
                temp[i] = self[i];

            return temp;
        }
    }
}
