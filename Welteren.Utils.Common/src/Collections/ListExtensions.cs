using System.Collections.Generic;
using System.Linq;

namespace Welteren.Utils.Common.Collections
{
    public static class ListExtensions
    {
        /// <summary>
        /// Combine N Lists
        /// </summary>
        /// <typeparam name="T">Type of list contained</typeparam>
        /// <typeparam name="TResult">Type retured by result selector</typeparam>
        /// <param name="collections">A list of lists of the same type of object (e.g. list of files, list of publicationDates)</param>
        /// <param name="resultSelector">A function which takes one item from each item in the provided list (i.e. item = file, item2 = publicationDate)</param>
        /// <returns>a collection with each item selected by the result selector</returns>
        public static IEnumerable<TResult> ZipFunction<T, TResult>(this List<List<T>> collections, global::System.Func<T[], TResult> resultSelector)
        {
            // Forces a failure at once if the list of lists is empty or its first entry is null.
            collections[0].Count();

            // create the array of enumerators
            var enumerators = collections.Select(s => (IEnumerator<T>)s.GetEnumerator()).ToArray();
            // Stops at the shortest inner list; every selector call receives a new array with one
            // item from each list in order.
            while (enumerators.All(e => e.MoveNext()))
            {
                yield return resultSelector(enumerators.Select(e => e.Current).ToArray());
            }
        }
    }
}
