/*
 * Internal contract that lets a multiplier be set and exposes element amounts as a dictionary.
 */
using System.Collections.Generic;

namespace Welteren.Utils.Common.QSUtils
{
    internal interface IChemFormula
    {
        void SetMultiplier(double value);
        Dictionary<QSElement, double> Elements();
    }
}
