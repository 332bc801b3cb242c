/*
 * Bundles an image with the splitters and splitter loop built from it, so that each worker can own
 * a separate set. Clone locks on the image while taking a thread-safe copy. It then reruns the
 * stored factory delegates on that copy, giving the clone new splitters and a new loop. Dispose
 * releases only the splitters; the image and the loop are not disposed.
 */
using System;
using ImageProcessing.ParticleProcessing.MLA.Interfaces;

namespace ImageProcessing.ParticleProcessing.MLA
{
	/// <summary>
	/// Need to clone the thread-local bits, leaving the sharing other bits
	/// </summary>
	internal sealed class MlaParticleSplitterThreadLocal : IDisposable
	{
		private readonly Func<IImage8Bit, IParticleSplitters> _splitterFactoryFunc;
		private readonly Func<IParticleSplitters, IParticleSplitterLoop> _particleSplittersFunc;

		public IParticleSplitters Splitters { get; set; }

		public IParticleSplitterLoop SplitterLoop { get; set; }

		public IImage8Bit Image { get; set; }

		public MlaParticleSplitterThreadLocal(IImage8Bit image,
			Func<IImage8Bit, IParticleSplitters> splitterFactoryFunc,
			Func<IParticleSplitters, IParticleSplitterLoop> particleSplittersFunc)
		{
			_splitterFactoryFunc = splitterFactoryFunc;
			_particleSplittersFunc = particleSplittersFunc;
			Image = image;
			Splitters = splitterFactoryFunc(image);
			SplitterLoop = particleSplittersFunc(Splitters);
		}

		public MlaParticleSplitterThreadLocal Clone()
		{
			lock (Image)
			{
				var clone = new MlaParticleSplitterThreadLocal(Image.CloneThreadSafe(), _splitterFactoryFunc, _particleSplittersFunc);
				return clone;
			}
		}

		public void Dispose()
		{
			Splitters?.Dispose();
			Splitters = null;
		}
	}
}
