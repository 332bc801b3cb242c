/*
 * Joins strings as English prose: no items give an empty string, one item is returned unchanged,
 * and more are comma-joined with " and " before the last, so a, b, c becomes "a, b and c".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welteren.Utils.Common.Collections
{
    public static class StringListMaker
    {
        public static string MakeHumanReadableList(this IEnumerable<string> items)
        {
            var coll = items.ToList();
            switch (coll.Count)
            {
                case 0:
                    return String.Empty;
                case 1:
                    return coll.Single();
                default:
                    var others = String.Join(", ", coll.Take(coll.Count - 1));
                    var last = coll.Last();
                    return others + " and " + last;
            }
        }
    }
}
