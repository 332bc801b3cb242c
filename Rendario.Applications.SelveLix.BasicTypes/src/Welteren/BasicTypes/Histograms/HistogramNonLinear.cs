/*
 * Histogram with arbitrary ascending bin edges in X and totals in Y. Values are placed by scanning
 * the edges, and values outside the range fall into the first or last bin. NaN values are ignored
 * when adding.
 */
using Welteren.Utils.Common.Collections;
using System;
using System.Linq;
using Welteren.Utils.Common.Geometry;

namespace Welteren.BasicTypes.Histograms
{
    public partial class HistogramNonLinear
    {
        private readonly double _minValue;

        protected readonly double _maxValue;

        public double[] X { get; }
        public double[] Y { get; }

        public double this[double value]
        {
            get
            {
                int bin = this.GetBin(value);
                return this.Y[bin];
            }
        }
        
        public void AddOne(double value)
        {
            AddValue(value, 1);
        }

        public void AddValue(double value, double increment)
        {
            if (double.IsNaN(value))
            {
                return;
            }

            int bin = this.GetBin(value);
            Add(ref Y[bin], increment);
        }

        public int GetBin(double value)
        {
            // Clamps to a valid index of X, so the indexer and AddValue never go out of range.
            return Math.Max(0, Math.Min(X.Length - 1, GetUnboundedBin(value)));
        }

        protected int GetUnboundedBin(double value)
        {
            if (value <= this._minValue)
            {
                return 0;
            }
            
            if (value >= this._maxValue)
            {
                return this.X.Length - 1;
            }
            
            // Returns the bin whose lower edge is the last one not above the value; with X = [0,
            // 1, 10, 100], a value of 5 stops at X[2] = 10 and gives bin 1.
            for (int idx_ = 0; idx_ < this.X.Length - 1; idx_++)
            {
                if (this.X[idx_ + 1] > value)
                {
                    return idx_;
                }
            }

            return this.X.Length - 1;
        }
    }
}
