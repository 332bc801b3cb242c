using System;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.BasicTypes {
	/// <summary>
	/// A simplified form of a <see cref="Histogram"/> that has exactly 256 buckets, each corresponding to an 8 bit unsigned integer value.
	/// Both this form, and "IntegralHistogram8Bit" (with different backing values) are used
	/// </summary>
	public class Histogram8Bit {
		/// <summary>
		/// The data stored in this histogram, one value corresponding to each and every 8 bit value
		/// </summary>
		public double[] Data { get; }

		/// <summary>
		/// A fresh histogram starts with all 256 buckets at zero.
		/// </summary>
		public Histogram8Bit() : this(new double[256]) {
		}

		/// <summary>
		/// The array is kept, not copied, so later writes by the caller show up in this histogram.
		/// </summary>
		public Histogram8Bit(double[] frequency) {
			if (frequency == null || frequency.Length != 256) {
				throw new ArgumentOutOfRangeException("The frequency data must be non null adn 256 elements long");
			}
			Data = frequency;
		}

		/// <summary>
		/// This copy owns its own array, so changing one histogram leaves the other as it was.
		/// </summary>
		public Histogram8Bit(Histogram8Bit src) {
			Data = new double[256];
			Array.Copy(src.Data, Data, Data.Length);
		}

		public Histogram8Bit(Histogram src) : this() {
			float[] xLabels = src.X.ToArray();
			double[] dataSrc = src.Y.ToArray();
			int last = xLabels.Length - 1;
			// Only the first and last X labels are checked, and only the first 256 Y values are
			// copied.
			if (xLabels[0] != 0 || xLabels[last] != 255) {
				throw new ArgumentException("Source histogram doesn't match a pure 8 bit form. Can't convert", nameof(src));
			}
			Array.Copy(dataSrc, Data, Data.Length);
		}

		public void AddOne(byte bucket) {
			Data[bucket]++;
		}

		public void Add(byte bucket, double value) {
			Data[bucket] += value;
		}

		public void AddFrom(Histogram8Bit histogram, double proportion) {
			for (var i = 0; i < Data.Length; i++) {
				Data[i] += histogram.Data[i] * proportion;
			}
		}

		public bool IsEmpty() {
			return Data.All(x => x == 0);
		}

		/// <summary>
		/// Both bounds are included; for example, 10 to 12 gives a count of 3, and the sum is
		/// Data[10] + Data[11] + Data[12].
		/// </summary>
		public double CumulativeBetweenIncludesBounds(int minInclusive, int maxInclusive) {
			int start = minInclusive;
			int end = maxInclusive;
			int count = end - start + 1;  //so, the difference would cover minInclusive->maxInclusive

			double sum = Data.Skip(start).Take(count).Sum();
			return sum;
		}

		public double CumulativeExcludingRange(byte min, byte max) {
			byte lowBin = min;
			byte highBin = max;
			// Bins below min and bins from max upward are summed; for example, min 10 and max 20
			// leaves out bins 10 to 19, while bin 20 is counted.
			return Data.Where((x, i) => i < lowBin || i >= highBin).Sum();
		}

		/// <param name="threshold">inclusive</param>
		public double CumulativeAtOrAbove(byte threshold) {
			byte start = threshold;
			return Data.Skip(start).Sum();
		}

		/// <summary>
		/// Determines the highest data value (as a bin, starting at *0*) that has any populated data in it
		/// </summary>
		public byte? HighestPresent() {
			// The scan runs from the top bin downward, so the first bin above zero found is the
			// highest one present.
			for (int i = Data.Length - 1; i >= 0; i--) {
				if (Data[i] > 0) {
					return (byte)i;
				}
			}
			// When every bin is zero this returns null, so an empty histogram is told apart
			// from one with only bin 0 populated.
			return null;
		}

		public static Histogram8Bit CreateAllWhiteBse(int frequency = 1) {
			var histo = new Histogram8Bit();
			// All of the weight goes into bin 255, the top 8 bit value.
			histo.Data[255] = frequency;
			return histo;
		}
	}
}
