using System;
using System.Threading;

namespace Rendario.Applications.SelveLix.BasicTypes {
	/// <summary>
	/// A simplified form of a <see cref="Histogram"/> that one value corresponding to each and every 8 bit value.<br/>
	///     Unlike the similar <see cref="Histogram8Bit"/>, this form supports incrementing to reduce GC pressure.
	///
	/// </summary>
	public sealed class IntegralHistogram8Bit {
		/// <summary>
		/// The data stored in this histogram, one value corresponding to each and every 8 bit (<see cref="byte"/>) value
		/// </summary>
		public long[] Data { get; }

		/// <summary>
		/// The 256 counts start at zero.
		/// </summary>
		public IntegralHistogram8Bit() : this(new long[256]) {
		}

		/// <summary>
		/// The array is kept, not copied, so the caller and this histogram share the same counts.
		/// </summary>
		public IntegralHistogram8Bit(long[] frequency) {
			if (frequency == null || frequency.Length != 256) {
				throw new ArgumentOutOfRangeException("The frequency data must be non null adn 256 elements long");
			}
			Data = frequency;
		}

		/// <summary>
		/// Increment the selected bucket by one
		/// </summary>
		/// <param name="bucket"></param>
		public void Increment(byte bucket) {
			// This increment is not atomic, so concurrent writers need ThreadSafeIncrement
			// instead.
			Data[bucket]++;
		}

		/// <summary>
		/// Increment the selected bucket by one, in a thread safe way
		/// </summary>
		/// <param name="bucket"></param>
		public void ThreadSafeIncrement(byte bucket) {
			// Interlocked updates the long in place, so many threads can count into one array
			// without a lock.
			Interlocked.Increment(ref Data[bucket]);
		}
	}
}
