/*
 * Defines the two four-step mineral level scales, both declared from coarsest to finest. For
 * ReportingLevel it adds a display label per value, case-insensitive parsing of those labels, an
 * order comparison, and enumerations of all values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welteren.Utils.Common;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    public static class MineralDatabaseHierarchy
    {
        /// <summary>
        /// All constituents of a dana id
        /// </summary>
        public enum ClassificationLevel
        {
            Class,
            Type,
            Mineral,
            Species
        }


        //
        // this enum  is used for reporting purposes.  
        // This enables us to structure our reports and derived outputs meaningfully
        // it doesn't imply that all hierarchies will exist.  I.E. Unlcassified.
        public enum ReportingLevel
        {
            Class,
            Type,
            SolidSolution,
            CompositionalRange
        }

        /// <summary>
        /// Two labels differ from their enum names: SolidSolution shows as "Mineral" and
        /// CompositionalRange as "Species".
        /// </summary>
        private static Dictionary<ReportingLevel, string> humanReadableLabel = new Dictionary<ReportingLevel, string>
        {
            [ReportingLevel.Class] = "Class",
            [ReportingLevel.Type] = "Type",
            [ReportingLevel.SolidSolution] = "Mineral",
            [ReportingLevel.CompositionalRange] = "Species"
        };

        public static string AsString(this ReportingLevel l)
        {
            return humanReadableLabel[l];
        }

        public static ReportingLevel Parse(string s)
        {
            // Matching ignores case and culture, so "MINERAL" parses to SolidSolution. The enum
            // name "SolidSolution" matches no label and throws ArgumentOutOfRangeException.
            var match = humanReadableLabel.Where(n => string.Compare(s, n.Value, StringComparison.InvariantCultureIgnoreCase) == 0).ToList();
            if (match.Any())
            {
                return match.First().Key;
            }
            throw new ArgumentOutOfRangeException("Cannot parse " + s + " into a dana level");
        }

        /// <summary>
        /// Relies on declaration order: returns true when first is declared after (finer than)
        /// second. For example, CompositionalRange.IsLowerOrderThan(Type) is true, and a level
        /// compared with itself is false.
        /// </summary>
        public static bool IsLowerOrderThan(this ReportingLevel first, ReportingLevel second)
        {
            return first.CompareTo(second) > 0;
        }

        public static IEnumerable<ReportingLevel> ReportingLevels => EnumExtensions.GetValues<ReportingLevel>();
        public static IEnumerable<ClassificationLevel> ClassificationLevels => EnumExtensions.GetValues<ClassificationLevel>();
    }
}
