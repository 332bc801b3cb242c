/*
 * Pairs X labels with Y values from a histogram and maps a float value to the index of its nearest
 * label. The array constructor checks that both arrays are present and the same length, then
 * stores them as given. GetBin scales a value linearly between _minValue and _maxValue across the
 * label indices.
 */
using System;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.BasicTypes {
	public partial class HistogramSnapshot {

		private float _minValue, _maxValue;

		public System.Collections.Generic.IReadOnlyList<double> Y { get; private set; }

		public System.Collections.Generic.IReadOnlyList<float> X { get; private set; }

		public HistogramSnapshot(float[] x, double[] y) {
			if (x == null || y == null) {
				throw new ArgumentNullException("X and Y must both be non null");
			}
			if (x.Length != y.Length) {
				throw new ArgumentException($"x.Length ({x.Length}) must equal y.Length ({y.Length})");
			}
			X = x;
			GetBounds(x);
			Y = y;
		}

		public HistogramSnapshot(Histogram h) : this(h.X.ToArray(), h.Y.ToArray()) {
		}

		public int GetBin(float value) {
			// Out-of-range values are clamped to the ends, so with labels 0 to 255 a value of -10
			// gives bin 0 and 300 gives bin 255.
			var bin = Math.Max(0, Math.Min(X.Count - 1, GetUnboundedBin(value)));
			return bin;
		}

		private int GetUnboundedBin(float value) {
			// For example, with a min of 0, a max of 255 and 256 labels, the value 127.5 maps to
			// 0.5 * 255 = 127.5, which rounds to 128.
			var rawBin = (int)Math.Round(((value - _minValue) / (_maxValue - _minValue)) * (X.Count - 1), MidpointRounding.AwayFromZero);
			return rawBin;
		}
	}
}
