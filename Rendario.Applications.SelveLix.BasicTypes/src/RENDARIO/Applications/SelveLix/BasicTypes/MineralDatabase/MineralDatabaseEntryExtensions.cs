/*
 * Reduces a set of compositional range entries to one representative per label at a chosen
 * reporting level, returned in Sequence order. Within a group the first synthetic entry wins,
 * otherwise the first entry. For A (not synthetic), B (synthetic) and C sharing a label, B is
 * returned.
 */
using System.Collections.Generic;
using System.Linq;
using Welteren.Utils.Common.Collections;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    public static class MineralDatabaseEntryExtensions
    {
        /// <summary>
        /// Method here to reduce a number of mineral entries down
        ///     to their representative entry for display at a particlar level
        /// </summary>
        public static IEnumerable<CompositionalRangeEntry> GetRepresentativeEntryAtLevel(this IEnumerable<CompositionalRangeEntry> minerals,
                                                                                        MineralDatabaseHierarchy.ReportingLevel mineralDisplayLevel)
        {
            return minerals
                   .GroupBy(e => e.GetLabelAtLevel(mineralDisplayLevel))
                   .Select(group => group.GetRepresentativeEntryForMineralGrouping())
                   .OrderBy(entry => entry.Sequence);
        }

        public static CompositionalRangeEntry GetRepresentativeEntryForMineralGrouping(this IEnumerable<CompositionalRangeEntry> minerals)
        {
            var list = minerals.ToList();
            // First throws InvalidOperationException on an empty sequence; groups produced by
            // GroupBy are never empty.
            return list.FirstOrDefault(g => g.Synthetic) ?? list.First();
        }

    }
}
