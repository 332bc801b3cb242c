/*
 * Maps a ratio to a value by linear interpolation between a low and a high bound. GetValue rounds
 * that result to an integer.
 */
using System;

namespace Maps.Mineralogy.Plugin.Common
{
    public class ValueRange
    {
        private bool invertedValues;
        private double lowPower { get; }
        private double highPower { get; }

        public ValueRange(double low, double high)
        {
            lowPower = low;
            highPower = high;

            // Records whether low is above high; the inverted branch below gives the same result
            // as the plain formula.
            this.invertedValues = this.lowPower > this.highPower;
        }

        /// <summary>
        /// A ratio of 0 gives low and 1 gives high, with no clamping outside that range. For low 10
        /// and high 20, 0.25 gives 12.5. For low 20 and high 10, 0.25 becomes 0.75 and gives 10 +
        /// 10 * 0.75 = 17.5.
        /// </summary>
        public double GetExactValue(double powerRatio)
        {
            if (this.invertedValues)
            {
                powerRatio = 1 - powerRatio;
                return highPower + (lowPower - highPower) * powerRatio;
            }

            return lowPower + (highPower - lowPower) * powerRatio;
        }

        public int GetValue(double powerRatio)
        {
            // Math.Round rounds halves to even, so 12.5 becomes 12 and 13.5 becomes 14.
            return (int)System.Math.Round(this.GetExactValue(powerRatio));
        }
    }
}
