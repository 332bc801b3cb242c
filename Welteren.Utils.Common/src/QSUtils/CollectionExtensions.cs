using System.Collections.Generic;
using System.Text;

namespace Welteren.Utils.Common.QSUtils
{
    /// <summary>
    /// Extension helpers for collections and sequences.
    /// </summary>
    public static class CollectionExtensions
    {
		/// <summary>
		/// Adds all the given items to the collection.
		/// </summary>
		/// <typeparam name="T">The type of the collection,</typeparam>
		/// <param name="collection">The collection to get added items</param>
		/// <param name="newItems">The new items to copy to the collection.</param>
		public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> newItems)
		{
			// Adding a collection to itself changes it while enumerating and throws.
			foreach (T item in newItems)
			{
				collection.Add(item);
			}
		}
        
        //
        // Creates a single string from a collection of strings or items that can be converted to a string using ToString().
        // eg, List<string> foostringlist = {"foo", "bar"};
        //     string foostring = foostringlist.Join(", ");
        //
        public static string Join<T>(this IEnumerable<T> list, string delimiter)
        {
            // An empty sequence gives an empty string.
            var str = new StringBuilder();
            bool first = true;

            foreach (T item in list)
            {
                if (!first)
                {
                    str.Append(delimiter);
                }
                first = false;
                // A null item throws NullReferenceException.
                str.Append(item.ToString());
            }
            return str.ToString();
        }
    }

}
