/*
 * Adds each item of a sequence to a ConcurrentBag one at a time; each Add is thread-safe, but
 * other threads can see a partly added range.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Welteren.Utils.Common.Collections
{
    public static class ConcurrentBagExtensions
    {
        public static void AddRange<T>(this ConcurrentBag<T> destination, IEnumerable<T> sourceEnumeration)
        {
            foreach (var t in sourceEnumeration)
            {
                destination.Add(t);
            }
        }
    }
}
