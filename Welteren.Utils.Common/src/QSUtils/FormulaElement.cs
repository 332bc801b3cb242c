/*
 * A leaf of the formula tree: one element symbol whose multiplier starts at 1, reported as a
 * single entry looked up through QSPeriodicTable.
 */
using System.Collections.Generic;

namespace Welteren.Utils.Common.QSUtils
{
    internal class FormulaElement : IChemFormula
    {
        private readonly string symbol;
        private double multiplier;

        public FormulaElement(string symbol)
        {
            this.symbol = symbol;
            multiplier = 1;
        }

        public void SetMultiplier(double value)
        {
            multiplier = value;
        }

        public Dictionary<QSElement, double> Elements()
        {
            return new Dictionary<QSElement, double> {{QSPeriodicTable.GetElement(symbol), multiplier}};
        }
    }
}
