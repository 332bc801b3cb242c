/*
 * Sets up a histogram over given bin edges, and adds to a bin value atomically so that several
 * threads can fill it.
 */
using System.Threading;

namespace Welteren.BasicTypes.Histograms
{
    public partial class HistogramNonLinear
    {
        /// <summary>
        /// x holds the ascending lower bin edges; every bin starts empty.
        /// </summary>
        public HistogramNonLinear(double[] x)
        {
            X = x;
            Y = new double[x.Length];
            _minValue = x[0];
            _maxValue = x[x.Length - 1];
        }

        private static void Add(ref double target, double increment)
        {
            // The loop retries until no other thread has changed target between the read and the
            // compare-exchange, so no increment is lost.
            double initial, computed;
            do
            {
                initial = target;
                computed = initial + increment;
            } while (Interlocked.CompareExchange(ref target, computed, initial) != initial);
        }
    }
}
