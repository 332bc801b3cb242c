/*
 * Lets a non-generic IEnumerator be used with LINQ.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TemApp.OneOmp.Extensions
{
    public static class LinqExtensions
    {
        /// <summary>
        /// Lazy and single-pass: it advances the given enumerator without resetting it, so a second
        /// enumeration of the result yields nothing.
        /// </summary>
        public static IEnumerable ToIEnumerable(this IEnumerator enumerator)
        {
            while (enumerator.MoveNext())
            {
                yield return enumerator.Current;
            }
        }

        /// <summary>
        /// Enumerable.OfType drops elements that are null or not of type T.
        /// </summary>
        public static IEnumerable<T> OfType<T>(this IEnumerator enumerator) => enumerator.ToIEnumerable().OfType<T>();
    }
}
