/*
 * Adds one double array into another in place and bins a double spectrum into coarser channels,
 * both through pinned pointers and unrolled loops. The two methods share no state and can be
 * called in any order. ElementWiseAdd changes its first argument, while DownSampleSpectrum leaves
 * its input untouched and returns a newly allocated array.
 */
using System;

namespace Welteren.Utils.Common.ArrayHelpers
{
	public static class DoubleArrayExtensions
	{
		/// <summary>
		/// Adds arrayToAdd into accumulator element by element, overwriting accumulator. Two empty
		/// arrays pass both checks, and nothing is written.
		/// </summary>
		public static unsafe void ElementWiseAdd(this double[] accumulator, double[] arrayToAdd)
		{
			if (accumulator == null || arrayToAdd == null)
			{
				throw new NotSupportedException("Only arrays that aren't null" +
				                                "may be added together");
			}

			var length = accumulator.Length;

			// Unequal lengths throw before any element is touched, so accumulator is left as it
			// was.
			if (length != arrayToAdd.Length)
			{
				throw new NotSupportedException("Only arrays with the same properties may be added together");
			}

			fixed (double* rr = accumulator, rs = arrayToAdd)
			{
				// Unroll the loop to construct a new spectra
				// The fixed pointers save a LOT of time!!!
				int i;
				// First adds the length % 128 leftover elements one at a time, so that what
				// remains is an exact multiple of 128. For example, with length 300 this loop
				// handles indices 0 to 43, then two blocks starting at 44 and 172 end exactly at
				// 300.
				for (i = 0; i < length % 128; i++)
				{
					rr[i] += rs[i];
				}

				// Then do any remaining steps
				for (; i < length; i += 128)
				{
					// Each pass covers indices i to i+127 and never runs past the end, because i
					// always starts on a whole-block boundary counted back from the end.
					rr[i + 0] += rs[i + 0];
					rr[i + 1] += rs[i + 1];
					rr[i + 2] += rs[i + 2];
					rr[i + 3] += rs[i + 3];
					rr[i + 4] += rs[i + 4];
					rr[i + 5] += rs[i + 5];
					rr[i + 6] += rs[i + 6];
					rr[i + 7] += rs[i + 7];
					rr[i + 8] += rs[i + 8];
					rr[i + 9] += rs[i + 9];
					rr[i + 10] += rs[i + 10];
					rr[i + 11] += rs[i + 11];
					rr[i + 12] += rs[i + 12];
					rr[i + 13] += rs[i + 13];
					rr[i + 14] += rs[i + 14];
					rr[i + 15] += rs[i + 15];
					rr[i + 16] += rs[i + 16];
					rr[i + 17] += rs[i + 17];
					rr[i + 18] += rs[i + 18];
					rr[i + 19] += rs[i + 19];
					rr[i + 20] += rs[i + 20];
					rr[i + 21] += rs[i + 21];
					rr[i + 22] += rs[i + 22];
					rr[i + 23] += rs[i + 23];
					rr[i + 24] += rs[i + 24];
					rr[i + 25] += rs[i + 25];
					rr[i + 26] += rs[i + 26];
					rr[i + 27] += rs[i + 27];
					rr[i + 28] += rs[i + 28];
					rr[i + 29] += rs[i + 29];
					rr[i + 30] += rs[i + 30];
					rr[i + 31] += rs[i + 31];
					rr[i + 32] += rs[i + 32];
					rr[i + 33] += rs[i + 33];
					rr[i + 34] += rs[i + 34];
					rr[i + 35] += rs[i + 35];
					rr[i + 36] += rs[i + 36];
					rr[i + 37] += rs[i + 37];
					rr[i + 38] += rs[i + 38];
					rr[i + 39] += rs[i + 39];
					rr[i + 40] += rs[i + 40];
					rr[i + 41] += rs[i + 41];
					rr[i + 42] += rs[i + 42];
					rr[i + 43] += rs[i + 43];
					rr[i + 44] += rs[i + 44];
					rr[i + 45] += rs[i + 45];
					rr[i + 46] += rs[i + 46];
					rr[i + 47] += rs[i + 47];
					rr[i + 48] += rs[i + 48];
					rr[i + 49] += rs[i + 49];
					rr[i + 50] += rs[i + 50];
					rr[i + 51] += rs[i + 51];
					rr[i + 52] += rs[i + 52];
					rr[i + 53] += rs[i + 53];
					rr[i + 54] += rs[i + 54];
					rr[i + 55] += rs[i + 55];
					rr[i + 56] += rs[i + 56];
					rr[i + 57] += rs[i + 57];
					rr[i + 58] += rs[i + 58];
					rr[i + 59] += rs[i + 59];
					rr[i + 60] += rs[i + 60];
					rr[i + 61] += rs[i + 61];
					rr[i + 62] += rs[i + 62];
					rr[i + 63] += rs[i + 63];
					rr[i + 64] += rs[i + 64];
					rr[i + 65] += rs[i + 65];
					rr[i + 66] += rs[i + 66];
					rr[i + 67] += rs[i + 67];
					rr[i + 68] += rs[i + 68];
					rr[i + 69] += rs[i + 69];
					rr[i + 70] += rs[i + 70];
					rr[i + 71] += rs[i + 71];
					rr[i + 72] += rs[i + 72];
					rr[i + 73] += rs[i + 73];
					rr[i + 74] += rs[i + 74];
					rr[i + 75] += rs[i + 75];
					rr[i + 76] += rs[i + 76];
					rr[i + 77] += rs[i + 77];
					rr[i + 78] += rs[i + 78];
					rr[i + 79] += rs[i + 79];
					rr[i + 80] += rs[i + 80];
					rr[i + 81] += rs[i + 81];
					rr[i + 82] += rs[i + 82];
					rr[i + 83] += rs[i + 83];
					rr[i + 84] += rs[i + 84];
					rr[i + 85] += rs[i + 85];
					rr[i + 86] += rs[i + 86];
					rr[i + 87] += rs[i + 87];
					rr[i + 88] += rs[i + 88];
					rr[i + 89] += rs[i + 89];
					rr[i + 90] += rs[i + 90];
					rr[i + 91] += rs[i + 91];
					rr[i + 92] += rs[i + 92];
					rr[i + 93] += rs[i + 93];
					rr[i + 94] += rs[i + 94];
					rr[i + 95] += rs[i + 95];
					rr[i + 96] += rs[i + 96];
					rr[i + 97] += rs[i + 97];
					rr[i + 98] += rs[i + 98];
					rr[i + 99] += rs[i + 99];
					rr[i + 100] += rs[i + 100];
					rr[i + 101] += rs[i + 101];
					rr[i + 102] += rs[i + 102];
					rr[i + 103] += rs[i + 103];
					rr[i + 104] += rs[i + 104];
					rr[i + 105] += rs[i + 105];
					rr[i + 106] += rs[i + 106];
					rr[i + 107] += rs[i + 107];
					rr[i + 108] += rs[i + 108];
					rr[i + 109] += rs[i + 109];
					rr[i + 110] += rs[i + 110];
					rr[i + 111] += rs[i + 111];
					rr[i + 112] += rs[i + 112];
					rr[i + 113] += rs[i + 113];
					rr[i + 114] += rs[i + 114];
					rr[i + 115] += rs[i + 115];
					rr[i + 116] += rs[i + 116];
					rr[i + 117] += rs[i + 117];
					rr[i + 118] += rs[i + 118];
					rr[i + 119] += rs[i + 119];
					rr[i + 120] += rs[i + 120];
					rr[i + 121] += rs[i + 121];
					rr[i + 122] += rs[i + 122];
					rr[i + 123] += rs[i + 123];
					rr[i + 124] += rs[i + 124];
					rr[i + 125] += rs[i + 125];
					rr[i + 126] += rs[i + 126];
					rr[i + 127] += rs[i + 127];
				}
			}
		}

		/// <summary>
		/// Downsamples long[] spectrum by a certain amount and returns a new array of longs
		/// </summary>
		/// <param name="input">The spectrum to downsample</param>
		/// <param name="startChannel">The channel to start downsampling at</param>
		/// <param name="downsampleRate">The downsampling rate in channels (for example 4 would mean aggregate of 4 channels is added to the lower energy channel)</param>
		/// <param name="channelsToAppend">Number of indices to increase the returned array by e.g. 1 to to add an extra channel at the end.</param>
		/// <returns></returns>
		public static unsafe double[] DownSampleSpectrum(double[] input, int startChannel, int downsampleRate, int channelsToAppend)
		{
			// The output holds one bin per whole group after startChannel, plus channelsToAppend
			// extra bins that stay zero. For example, length 10, startChannel 1 and rate 4 give 9
			// / 4 = 2 bins.
			var spectrum = new double[((input.Length - startChannel) / downsampleRate) + channelsToAppend];

			// Pinning lets the loops index by pointer without bounds checks. The += into spectrum
			// relies on a new array starting at zero.
			fixed (double* pSpectrum = spectrum, pInput = input)
			{
				var inputLength = input.Length;

				// The fast path reads inputIndex+3, so it stops at the last whole group of
				// four after startChannel.
				if (downsampleRate == 4)
				{
					// Continuing the example, bin 0 sums inputs 1 to 4 and bin 1 sums inputs 5 to
					// 8. Input 9 starts an incomplete group and is skipped.
					for (int inputIndex = startChannel, processedIndex = 0; inputIndex + 3 < inputLength; inputIndex += 4, processedIndex++)
					{
						// unroll the aggregation by four
						pSpectrum[processedIndex] += (pInput[inputIndex]
						                              + pInput[inputIndex + 1]
						                              + pInput[inputIndex + 2]
						                              + pInput[inputIndex + 3]);
					}
				}
				else
				{
					// The general path loops offset first: for each offset p within a group, bin b
					// gains input[startChannel + b*rate + p]. After all offsets, each bin holds
					// the sum of its whole group.
					for (var currentDownsamplePoint = 0; currentDownsamplePoint < downsampleRate; currentDownsamplePoint++)
					{
						// The test uses the group's first channel, inputIndex minus the offset, so
						// a bin is filled only when its full group fits. For example, length 10,
						// start 1 and rate 3 fill bins from groups starting at 1, 4 and 7, and
						// none from 10.
						for (int inputIndex = startChannel + currentDownsamplePoint, processedIndex = 0; inputIndex - currentDownsamplePoint + downsampleRate <= inputLength; inputIndex += downsampleRate, processedIndex++)
						{
							pSpectrum[processedIndex] += pInput[inputIndex];
						}
					}
				}
			}

			return spectrum;
		}
	}
}
