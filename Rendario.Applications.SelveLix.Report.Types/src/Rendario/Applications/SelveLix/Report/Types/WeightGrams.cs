/*
 * Mass in grams as a typed double, printed rounded to one decimal with a g suffix.
 */
using System;

namespace Rendario.Applications.SelveLix.Report.Types
{
    public class WeightGrams : StronglyTypedDouble<WeightGrams>
    {
        public override string ToString()
        {
            return $"{Math.Round(Value,1)} g";
        }
    }
}
