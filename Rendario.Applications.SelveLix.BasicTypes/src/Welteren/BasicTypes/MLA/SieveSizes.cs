/*
 * Picks a run of sizes from a fixed MLA sieve-size table to serve as class boundaries for a given
 * minimum and maximum. The calculation method sets the stride through the table (every entry or
 * every second one) and the starting offset. A first scan finds where to start relative to
 * Minimum; a second walk collects sizes upward until one exceeds Maximum, taking that size too.
 * Bins is computed once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welteren.BasicTypes.MLA
{
    public sealed class SieveSizes
    {
        /// <summary>
        /// Ascending sieve sizes; both scans rely on this order.
        /// </summary>
        private static readonly IReadOnlyList<double> MlaSieveSizes = new[]
        {
            0.52, 0.62, 0.73, 0.87, 1, 1.2, 1.45, 1.75, 2, 2.4, 2.9, 3.4, 4.1,
            4.8, 5.7, 6.8, 8.1, 9.6, 11.4, 13.5, 16, 19, 22, 27, 32, 38, 45, 53, 63, 75,
            90, 106, 125, 150, 180, 212, 250, 300, 355, 425, 500, 600, 710, 850, 1000,
            1200, 1400, 1700, 2000, 2400, 2800, 3350, 4000, 4750, 5600, 6700, 8000,
            9500, 11200, 13200, 16000, 19000, 22400, 26500, 31500, 37500
        };

        public enum CalculationMethod
        {
            CALC_METHOD_4SQRT2,
            CALC_METHOD_SQRT2,
            CALC_METHOD_ALTSQRT2
        }

        public IReadOnlyList<double> Bins { get; }
        public double Minimum { get; }
        public double Maximum { get; }

        public SieveSizes(CalculationMethod method, double lowValue, double highValue)
        {
            // Equal bounds are allowed; only a reversed range throws.
            if (highValue < lowValue)
            {
                throw new ArgumentOutOfRangeException(nameof(highValue), $"The minimum value {lowValue} must be less or equal to the high value {highValue}");
            }

            Minimum = lowValue;
            Maximum = highValue;

            Bins = GenerateClasses(method);
        }

        private List<double> GenerateClasses(CalculationMethod calculationMethod)
        {
            int step = 1;
            int startIndex = 0;
            int lastIndex = MlaSieveSizes.Count - 1;
            // 4SQRT2 walks every entry from index 0; ALTSQRT2 every second entry from index 0;
            // SQRT2 every second entry from index 1.
            switch (calculationMethod)
            {
                case CalculationMethod.CALC_METHOD_SQRT2:
                    step = 2; // yup, this is actually correct
                    startIndex = 1;
                    break;
                case CalculationMethod.CALC_METHOD_ALTSQRT2:
                    step = 2;
                    break;
                case CalculationMethod.CALC_METHOD_4SQRT2:
                    break;
            }

            var sieveClasses = new List<double>(MlaSieveSizes.Count);
            int index = startIndex;
            while (index + step <= lastIndex)
            {
                double lowValue = MlaSieveSizes[index];
                double highValue = MlaSieveSizes[index + step];
                // When even the first size reaches Minimum, the classes start with 0 followed by
                // the first size.
                if (index == startIndex && lowValue >= (double)Minimum)
                {
                    sieveClasses.Add(0);
                    break;
                }

                if (lowValue < (double)Minimum && highValue >= (double)Minimum)
                {
                    int currentIndex = index;
                    int previousIndex = currentIndex - step;
                    // Starts one step below the pair that brackets Minimum; with 4SQRT2 and
                    // Minimum 1.1 the pair 1–1.2 brackets it, so collection starts at 0.87.
                    index = previousIndex < startIndex ? startIndex : previousIndex;

                    if (index == startIndex && lowValue >= (double)Minimum)
                    {
                        sieveClasses.Add(0);
                    }

                    break;
                }

                index += step;
            }

            // Reached only when no pair brackets Minimum, that is Minimum is above the table, and
            // the result is the largest size alone.
            if (index + step > lastIndex)
            {
                sieveClasses.Add(MlaSieveSizes[lastIndex]);
                return sieveClasses;
            }

            double lowerSize;
            double upperSize;
            while (true)
            {
                lowerSize = MlaSieveSizes[index];

                int nextIndex = index + step;
                // When the next step would pass the table's end the walk stops without adding the
                // current size.
                if (nextIndex > MlaSieveSizes.Count - 1)
                {
                    break;
                }

                upperSize = MlaSieveSizes[nextIndex];
                // The size is added before the test, so the first size above Maximum is included;
                // with 4SQRT2, range 1.1–2 gives 0.87, 1, 1.2, 1.45, 1.75, 2, 2.4.
                sieveClasses.Add(lowerSize);
                if (lowerSize <= Maximum || upperSize < Maximum)
                {
                    index += step;
                    if (index <= MlaSieveSizes.Count - 1)
                    {
                        if (index < lastIndex)
                        {
                            continue;
                        }

                        break;
                    }

                    break;
                }

                break;
            }

            // The largest size is appended only when the index lands exactly on the last entry.
            if (index == lastIndex)
            {
                sieveClasses.Add(MlaSieveSizes[lastIndex]);
            }

            return sieveClasses;
        }
    }
}
