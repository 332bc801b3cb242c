/*
 * Tolerance equality for doubles; a gap exactly equal to the tolerance is unequal.
 */
using System;

namespace Welteren.Utils.Common.MathHelpers
{
    public static class DoubleExtensions
    {
        public static bool AlmostEquals(this double lhs, double rhs, double allowedDifference)
        {
            return Math.Abs(lhs - rhs) < allowedDifference;
        }
    }
}
