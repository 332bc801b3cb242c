using System;
using System.Collections.Generic;
using System.Linq;

namespace Rendario.Applications.SelveLix.Report.Types
{
    /// <summary>
    /// Extension helpers that total strongly typed doubles and cut a pixel row into grid cells of a
    /// chosen physical width.
    /// </summary>
    public static class StrongDoubleCollectionExtensions
    {
        /// <summary>
        /// Null items are skipped, so an empty or all-null sequence yields a fresh zero. The result
        /// is a new instance, so no input is changed.
        /// </summary>
        public static T Sum<T>(this IEnumerable<T> enumeration) where T : StronglyTypedDouble<T>, new()
        {
            T sum = StronglyTypedDouble<T>.Zero();
            foreach (T x in enumeration.Where(o => o != null))
                sum.Add(x);
            return sum;
        }

        /// <summary>
        /// When the key exists, the stored instance is mutated in place, so any other holder of
        /// that reference sees the new total.
        /// </summary>
        public static void AddToTotal<TKey,T>(this IDictionary<TKey,T> dictionary, TKey key, T value) where T : StronglyTypedDouble<T>, new()
        {
            T currentValue;
            if (dictionary.TryGetValue(key, out currentValue))
            {
                currentValue.Add(value);
            }
            else
            {
                // The first value for a key is stored by reference, so a later AddToTotal on the
                // same key also changes the caller's object.
                dictionary[key] = value;
            }
        }
        
        public struct EvenlySpacedPixel
        {
            /// <summary>
            /// Pixel bounds are inclusive at the left (minimum) and exclusive at the right (maximum)
            /// </summary>
            public int MinimumInclusive;
            /// <summary>
            /// Pixel bounds are inclusive at the left (minimum) and exclusive at the right (maximum)
            /// </summary>
            public int MaximumExclusive;
            /// <summary>
            /// Equals the width of the cell in pixels, because the right bound is exclusive.
            /// </summary>
            public int NumberOfPixelsIncluded => MaximumExclusive - MinimumInclusive;
        }


        /// <summary>
        /// Computes physically sized bins based on a known pixel resolution.
        /// 
        /// Given the number of pixels, it breaks it into a 1-D series of pixel blocks, where each block
        /// has about the same number of pixels.  The block sizes vary by at most one pixel (some will be N
        /// some will be N+1 where N = (total pixel count / ideal count)
        /// </summary>
        /// <param name="numberOfPixels"></param>
        /// <param name="desiredGridSpacing"></param>
        /// <param name="pixelResolution"></param>
        /// <returns></returns>
        public static IEnumerable<EvenlySpacedPixel> GetPixelsEvenlySpacedAlongPhysicalSize(int numberOfPixels, LengthMicrons desiredGridSpacing,MicronsPerPixel pixelResolution)
        {
            // Each cell starts where the previous one ended, so the cells tile the row with no
            // gaps or overlaps.
            int leftInclusivePixel = 0;
            // Starts at 1 because each step computes the right edge of cell N as N times the
            // spacing.
            int gridColumn = 1;

            while(leftInclusivePixel < numberOfPixels)
            {
                // Cut points come from the absolute distance, not from adding widths, so rounding
                // never accumulates. Example: spacing 2.5 um at 1 um/pixel gives cuts at 3, 5, 8
                // and 10.
                var physicalCutOperDistance = desiredGridSpacing * gridColumn;
                var roundingCutOff = physicalCutOperDistance / pixelResolution;
                // The last cell is clamped to the row end, so it can be narrower than the others.
                int rightExclusivePixel = Math.Min(numberOfPixels, (int)Math.Ceiling(roundingCutOff));
                // When the spacing is below one pixel, the ceiling can fail to advance. Forcing a
                // one-pixel cell guarantees progress, so the loop always ends.
                if(rightExclusivePixel <= leftInclusivePixel )
                {
                    rightExclusivePixel = leftInclusivePixel + 1;
                }
                yield return new EvenlySpacedPixel
                {
                    MinimumInclusive = leftInclusivePixel,
                    MaximumExclusive = rightExclusivePixel
                };
                leftInclusivePixel = rightExclusivePixel;
                gridColumn = gridColumn + 1;
            }
            // A row of zero or fewer pixels yields no cells.
            yield break;
        }

    }
}
