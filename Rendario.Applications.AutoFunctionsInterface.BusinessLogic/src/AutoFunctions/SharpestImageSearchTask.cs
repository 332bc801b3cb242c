using System;
using Rendario.Applications.Common.Tasks;
using Rendario.Imaging;

namespace Rendario.Applications.AutoFunctionsInterface.BusinessLogic.AutoFunctions
{
	/// <summary>
	/// Steps one setting (a defocus, a stage height) through a range around its current value, acquires an
	/// image at each step and leaves the setting where the image was sharpest, judged by the variance of its
	/// pixels. On a stop request or an error the setting goes back to where it was.
	/// </summary>
	internal class SharpestImageSearchTask : ControllableTask
	{
		private readonly Func<double> getSetting;
		private readonly Action<double> setSetting;
		private readonly double range;
		private readonly int steps;
		private readonly Func<RawImage> acquire;

		public SharpestImageSearchTask(Func<double> getSetting, Action<double> setSetting, double range, int steps, Func<RawImage> acquire)
		{
			this.getSetting = getSetting;
			this.setSetting = setSetting;
			this.range = range;
			this.steps = steps;
			this.acquire = acquire;
		}

		public Action Prepare { get; set; }
		public Action Finish { get; set; }

		protected override void Run()
		{
			double start = getSetting();
			double best = start;
			double bestVariance = double.MinValue;
			bool done = false;
			Prepare?.Invoke();
			try
			{
				for (int i = 0; i < steps; i++)
				{
					ThrowIfStopRequested();
					double value = start - range + 2 * range * i / (steps - 1);
					setSetting(value);
					RawImage image = acquire();
					if (image == null)
					{
						throw new TaskFailedException("No image was acquired.");
					}
					double variance = Variance(image);
					if (variance > bestVariance)
					{
						bestVariance = variance;
						best = value;
					}
					ReportProgress(100.0 * (i + 1) / steps);
				}
				done = true;
			}
			finally
			{
				setSetting(done ? best : start);
				Finish?.Invoke();
			}
			PostMessage("Setting changed from " + start + " to " + best);
		}

		/// <summary>
		/// Variance of the pixel values of an 8, 16 or 32 bit image.
		/// </summary>
		internal static double Variance(RawImage image)
		{
			int bytes = (image.Descriptor.Bits + 7) / 8;
			int count = image.Data.Length / bytes;
			double sum = 0, sumOfSquares = 0;
			for (int i = 0; i < count; i++)
			{
				double v = Pixel(image, i * bytes, bytes);
				sum += v;
				sumOfSquares += v * v;
			}
			double mean = sum / count;
			return sumOfSquares / count - mean * mean;
		}

		private static double Pixel(RawImage image, int offset, int bytes)
		{
			byte[] d = image.Data;
			bool signed = image.Descriptor.Encoding == RawImage.Encoding.Signed;
			switch (bytes)
			{
				case 1: return signed ? (sbyte)d[offset] : d[offset];
				case 2: return signed ? BitConverter.ToInt16(d, offset) : BitConverter.ToUInt16(d, offset);
				default:
					if (image.Descriptor.Encoding == RawImage.Encoding.Float) return BitConverter.ToSingle(d, offset);
					return signed ? BitConverter.ToInt32(d, offset) : BitConverter.ToUInt32(d, offset);
			}
		}
	}
}
