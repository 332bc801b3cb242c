using System;

namespace Maps.Common.Types
{
    /// <summary>
    /// Comparisons of floating point values that tolerate rounding.
    /// </summary>
    public static class Decimal
    {
        public const double DefaultDelta = 1e-9;

        /// <summary>
        /// True when both values are set and differ by less than the delta.
        /// </summary>
        public static bool DoubleEqualsWithDelta(double? a, double? b, double delta = DefaultDelta)
        {
            return a.HasValue && b.HasValue && Math.Abs(a.Value - b.Value) < delta;
        }

        public static bool DoubleEqualsWithDelta(this double a, double b, double delta = DefaultDelta)
        {
            return Math.Abs(a - b) < delta;
        }

        /// <summary>
        /// True when both values are equal when rounded to the given number of decimals.
        /// </summary>
        public static bool DoubleEqualsWithPrecision(this double a, double b, int decimals)
        {
            return Math.Round(a, decimals) == Math.Round(b, decimals);
        }
    }
}
