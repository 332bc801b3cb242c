using System;

namespace Rendario.Applications.Perseus.Base.Types
{
    /// <summary>
    /// Comparisons on limits of numbers.
    /// </summary>
    public static class LimitsExtensions
    {
        /// <summary>
        /// True when both limits are set and have the same bounds.
        /// </summary>
        public static bool IsEqual(this Limits<double> limits, Limits<double> other)
        {
            return limits != null && other != null && limits.Min.Equals(other.Min) && limits.Max.Equals(other.Max);
        }

        /// <summary>
        /// True when the value lies within the bounds, bounds included; false when the limits are unknown.
        /// </summary>
        public static bool ValueIsInLimits(this Limits<double> limits, double value)
        {
            return limits != null && value >= limits.Min && value <= limits.Max;
        }

        public static bool ValueIsInLimits(this Limits<uint> limits, uint value)
        {
            return value >= limits.Min && value <= limits.Max;
        }
    }
}
