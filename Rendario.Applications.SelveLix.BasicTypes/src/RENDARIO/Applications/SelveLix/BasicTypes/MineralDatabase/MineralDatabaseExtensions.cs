/*
 * Scans the keys of an IMineralDatabase's CompositionalRangesById map for the compositional range
 * ID whose inner range Guid equals a raw Guid.
 */
using System;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Welteren.Utils.Common.QSUtils;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    public static class MineralDatabaseExtensions
    {
        public static SolidSolutionCompositionalRangeId
            FindCompositionalRangeFromRawGuid(
            this IMineralDatabase mineralDatabase,
            Guid rawSolidSolutionCompositionalRangeGuid)
        {
            // Returns the first matching key in enumeration order, or the type's default value
            // when no key matches.
            return mineralDatabase.CompositionalRangesById.Keys.FirstOrDefault(o => o.CompositionalRange.Id == rawSolidSolutionCompositionalRangeGuid);
        }
    } // end class
} // end namespace
