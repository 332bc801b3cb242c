/*
 * Treats a total element weight percent as valid when AlmostEquals judges it to be 100 within a
 * tolerance of 2.01.
 */
using Welteren.Utils.Common.MathHelpers;

namespace Welteren.BasicTypes.Models.Mineral
{
    public static class MineralElementValidation
    {
        public const double WeightPercentTolerance = 2.01;

        public static bool IsTotalWeightValid(double sumElementWeightPercent)
        {
            return DoubleExtensions.AlmostEquals(sumElementWeightPercent, 100, WeightPercentTolerance);
        }
    }
}
