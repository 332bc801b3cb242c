using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Welteren.Utils.Common.QSUtils;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.Report
{
    /// <summary>
    /// Builds elemental deportment from bulk mineral weights.
    /// </summary>
    public interface IElementalDeportmentFactory
    {
        /// <summary>
        /// Calculates the deportment for a single element for the given sample
        /// </summary>
        /// <param name="bulkMineralWeight"></param>
        /// <param name="desiredElement"></param>
        /// <returns></returns>
        ElementalDeportment CalculateForElement(IBulkMineralResultByWeight bulkMineralWeight, QSElement desiredElement);
        /// <summary>
        /// Calculates the full deportment for all elements in the sample
        /// </summary>
        /// <param name="bulkMineralWeight"></param>
        /// <returns></returns>
        IEnumerable<ElementalDeportment> CalculateFullDeportment(IBulkMineralResultByWeight bulkMineralWeight);

        /// <summary>
        /// Builds a deportment from shares already computed for each mineral.
        /// </summary>
        ElementalDeportment BuildDeportment(QSElement element, Dictionary<CompositionalRangeEntry, double> deportmentPerMineral);
    }
}
