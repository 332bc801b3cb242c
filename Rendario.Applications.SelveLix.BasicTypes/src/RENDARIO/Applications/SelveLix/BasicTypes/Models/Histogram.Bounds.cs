/*
 * Helpers for the histogram: range bounds from the bin labels, a lock-free add for double totals,
 * and property-change notification.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public partial class Histogram
    {
        /// <summary>
        /// The range runs from the first to the last bin label, e.g. 0 to 255 for 256 labels.
        /// </summary>
        private void GetBounds(IReadOnlyList<float> x)
        {
            // The bounds are taken from the ends, not searched for, so the labels must be in
            // ascending order.
            _minValue = x[0];
            _maxValue = x[x.Count - 1];
        }

        private static void Add(ref double target, double increment)
        {
            double initial, computed;
            // Interlocked has no Add for double. If another thread changes target after the read,
            // CompareExchange returns the newer value and the sum is computed again.
            do
            {
                initial = target;
                computed = initial + increment;
            } while (Interlocked.CompareExchange(ref target, computed, initial) != initial);
        }

        private void OnPropertyChanged(string propertyName)
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
