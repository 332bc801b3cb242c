using System;

namespace Rendario.Applications.SelveLix.Report.Types
{
    /// <summary>
    /// Requires a percentage value that falls in the range inclusively between 0 and 1.
    /// </summary>
    public class Percentage : StronglyTypedDouble<Percentage>
    {
        /// <summary>
        /// The tolerance lets values rounded slightly below 0 or above 1 through. Those values are
        /// stored unchanged, not clamped.
        /// </summary>
        private const Double delta = 0.0000001;

        /// <summary>
        /// Creates a new instance of this percentage.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public new static Percentage Create(double value)
        {
            // Stored as a fraction from 0 to 1, not 0 to 100. NaN passes this check.
            if (value < -delta || value > 1.0000001)
            {
                throw new ArgumentOutOfRangeException();
            }
            return StronglyTypedDouble<Percentage>.Create(value);
        }

        /// <summary>
        /// Creates an instance that measures 100%;
        /// </summary>
        /// <returns></returns>
        public static Percentage OneHundredPercent()
        {
            return Create(1);
        }

        public override string ToString()
        {
            // Example: 0.12345 prints as 12.35%.
            return $"{Math.Round(Value * 100, 2)}%";
        }
    }
}
