using System;
using System.Collections.Generic;
using System.Linq;

namespace Welteren.Utils.Common.Collections
{
    public static class EnumerableDistributionExtensions
    {
        /// <summary>
        /// Distributes the double values over the total for their respective series and category
        /// </summary>
        /// <typeparam name="TSeries">Your type</typeparam>
        /// <typeparam name="TCategory">Your type</typeparam>
        /// <param name="dataset">Creates a new dataset with the value distributed between 0 and 100% that adds up to 100% for each Series</param>
        /// <returns></returns>
        public static IEnumerable<Tuple<TSeries, TCategory, double>> Distribution<TSeries, TCategory>(this IEnumerable<Tuple<TSeries, TCategory, double>> dataset)
        {
            var categoryTotals = dataset
                .GroupBy(row => new { row.Item1, row.Item2 })
                .Select(g => new { Series = g.Key.Item1, Category = g.Key.Item2, Total = g.Sum(x => x.Item3) })
                .ToArray();

            var seriesTotalsLookup = categoryTotals
                .GroupBy(row => row.Series)
                .Select(g => new { Series = g.Key, Total = g.Sum(x => x.Total) });

            return categoryTotals.Join(seriesTotalsLookup,
                categoryTotal => categoryTotal.Series,
                seriesTotal => seriesTotal.Series,
                (categoryTotal, seriesTotal) => Tuple.Create(categoryTotal.Series, categoryTotal.Category, categoryTotal.Total / seriesTotal.Total));
        }

        /// <summary>
        /// Distribution function overload to just create a % over each category
        /// </summary>
        /// <typeparam name="TCategory"></typeparam>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public static IEnumerable<Tuple<TCategory, double>> Distribution<TCategory>(this IEnumerable<Tuple<TCategory, double>> dataset)
        {
            // Uses the constant 1 as the single series, so every category is divided by the grand
            // total.
            return dataset.Select(x => Tuple.Create(1, x.Item1, x.Item2))
                .Distribution()
                .Select(x => Tuple.Create(x.Item2, x.Item3));
        }
    }
}
