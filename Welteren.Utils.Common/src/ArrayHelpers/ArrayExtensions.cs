using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Welteren.Utils.Common.ArrayHelpers
{
	public static class ArrayExtensions
	{
		/// <summary>
		/// Gets the dimensions of this array amd returns them as a Size
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="array"></param>
		/// <returns></returns>
		public static Size DimensionsAsSize<T>(this T[,] array)
		{
			// Dimension 0 is treated as rows (height) and dimension 1 as columns (width).
			var w = array.GetLength(1);
			var h = array.GetLength(0);

			return new Size(w, h);
		}

		public static Size DimensionsAsSize<T>(this T[,,] array)
		{
			DimensionsAsWidthHeightBands(array, out var w, out var h, out var _);

			return new Size(w, h);
		}

		public static void DimensionsAsWidthHeightBands<T>(this T[,,] array, out int width, out int height, out int bands)
		{
			width = array.GetLength(1);
			height = array.GetLength(0);
			bands = array.GetLength(2);
		}

		public static T[] Fill<T>(this T[] originalArray, T with)
		{
			for (var i = 0; i < originalArray.Length; i++)
			{
				originalArray[i] = with;
			}

			return originalArray;
		}

		public static T[,,] Fill<T>(this T[,,] originalArray, T with)
		{
			// The names are swapped compared with DimensionsAsWidthHeightBands, but every element
			// is still filled.
			var width = originalArray.GetLength(0);
			var height = originalArray.GetLength(1);
			var bands = originalArray.GetLength(2);

			for (var j = 0; j < bands; j++)
			{
				for (var i = 0; i < width; i++)
				{
					for (var k = 0; k < height; k++)
					{
						originalArray[i, k, j] = with;
					}
				}
			}

			return originalArray;
		}

		public static byte[] SerialiseToByteArray(this byte[,,] originalArray)
		{
			// Do nothing
			if (originalArray == null)
			{
				return null;
			}

			var bf = new BinaryFormatter();
			using (var ms = new MemoryStream())
			{
				bf.Serialize(ms, originalArray);

				return ms.ToArray();
			}
		}

		public static byte[,,] DeserialseToMultiDimensionalArray(this byte[] originalArray)
		{
			// The binder rejects every type except byte[,,], so the stream cannot make the
			// formatter build other objects.
			var bf = new BinaryFormatter { Binder = new ByteArrayOnlyBinder() };
			using (var ms = new MemoryStream())
			{
				ms.Write(originalArray, 0, originalArray.Length);
				ms.Seek(0, SeekOrigin.Begin);

				return (byte[,,])bf.Deserialize(ms);
			}
		}

		private sealed class ByteArrayOnlyBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				if (typeName == typeof(byte[,,]).FullName)
				{
					return typeof(byte[,,]);
				}

				throw new SerializationException("Unexpected type in serialised array: " + typeName);
			}
		}

		public static IEnumerable<T> ToEnumerable<T>(this T[,] target)
		{
			for (var i = target.GetLowerBound(0); i <= target.GetUpperBound(0); i++)
			{
				for (var j = target.GetLowerBound(1); j <= target.GetUpperBound(1); j++)
				{
					yield return target[i, j];
				}
			}
		}

		public static IEnumerable<T> ToEnumerable<T>(this T[,,,] target)
		{
			for (var i = target.GetLowerBound(0); i <= target.GetUpperBound(0); i++)
			{
				for (var j = target.GetLowerBound(1); j <= target.GetUpperBound(1); j++)
				{
					for (var k = target.GetLowerBound(2); k <= target.GetUpperBound(2); k++)
					{
						for (var l = target.GetLowerBound(3); l <= target.GetUpperBound(3); l++)
						{
							yield return target[i, j, k, l];
						}
					}
				}
			}
		}

		public static IEnumerable<T> ToEnumerable<T>(this T[,,] target)
		{
			foreach (var t in target)
			{
				yield return t;
			}
		}

		public static T[] FillFast<T>(this T[] originalArray, T with)
		{
			if (originalArray.Length == 0)
			{
				return originalArray;
			}

			if (originalArray.Length == 1) 
			{
				originalArray[0] = with;
				return originalArray;
			}

			// Seeds one element and then doubles the copied block.
			return FillFast(originalArray, new[] { with });
		}

		private static T[] FillFast<T>(this T[] arrayToFill, T[] with)
		{
			if (with.Length >= arrayToFill.Length) 
			{
				throw new ArgumentException("fillValue array length must be smaller than length of arrayToFill");
			}

			// Copy the fillValue to the originalArray
			Array.Copy(with, arrayToFill, with.Length);

			// always copy from the start of the array
			const int idx = 0;

			// need 10 binary steps for 1024 record image
			var midWay = arrayToFill.Length / 2;

			// Each pass copies the already filled prefix after itself, doubling it. For length 10
			// the passes copy 1, 2, 4 and then the last 2.
			for (var i = with.Length; i < arrayToFill.Length; i *= 2)
			{
				var numToCopy = i;

				if (i > midWay)
				{
					numToCopy = arrayToFill.Length - i;
				}

				Array.Copy(arrayToFill, idx, arrayToFill, i, numToCopy);
			}

			return arrayToFill;
		}

		public static void GetMinMax(this float[,] arrayFloats, out float min, out float max)
		{
			var width = arrayFloats.GetLength(1);
			var height = arrayFloats.GetLength(0);


			// The starting values are the extremes so that the first non-NaN value replaces both.
			min = float.MaxValue;
			max = float.MinValue;

			for (var x = 0; x < width; x++)
			{
				for (var y = 0; y < height; y++)
				{
					var val = arrayFloats[y, x];

					if (!float.IsNaN(val))
					{
						min = Math.Min(min, val);
						max = Math.Max(max, val);
					}
				}
			}

			// Only happens when every value is NaN or the array is empty. Both outputs are then
			// NaN.
			if (min > max)
			{
				min = float.NaN;
				max = float.NaN;
			}
		}

		/// <summary>
		/// Downsamples long[] spectrum by a certain amount and returns a new array of longs with new downsampled value.
		/// </summary>
		/// <param name="input">The spectrum to downsample</param>
		/// <param name="startChannel">The channel to start downsampling at</param>
		/// <param name="downsampleRate">The downsampling rate in channels (for example 4 would mean aggregate of 4 channels is added to the lower energy channel)</param>
		/// <param name="channelsToAppend">Number of indices to increase the returned array by e.g. 1 to to add an extra channel at the end.</param>
		/// <returns></returns>
		public static unsafe long[] DownSampleSpectrum(long[] input, int startChannel, int downsampleRate, int channelsToAppend)
		{
			// Trailing channels that do not fill a whole group are not counted here. For example,
			// 10 inputs at rate 4 from 0 give 2 bins plus channelsToAppend.
			var spectrum = new long[((input.Length - startChannel) / downsampleRate) + channelsToAppend];

			fixed (long* pSpectrum = spectrum, pInput = input)
			{
				var inputLength = input.Length;

				// The fast path reads four channels per bin and skips trailing channels that do
				// not fill a whole group of four.
				if (downsampleRate == 4)
				{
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
					// Each pass adds one offset within the group to every bin. For example, at
					// rate 3, bin 0 gets input 0, 1 and 2.
					for (var currentDownsamplePoint = 0; currentDownsamplePoint < downsampleRate; currentDownsamplePoint++)
					{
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
