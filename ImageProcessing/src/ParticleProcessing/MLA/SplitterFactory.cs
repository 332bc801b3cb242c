/*
 * Creates the splitter objects: one IDeagg for split type E, T or F, and the first-pass splitter.
 * Each is built on the tile image, the background threshold pair and the minimum particle size
 * passed in.
 */
using ImageProcessing.ParticleProcessing.MLA.Interfaces;

namespace ImageProcessing.ParticleProcessing.MLA
{
	public class SplitterFactory : ISplitterFactory
	{
		public IDeagg CreateDeaggSplitter(SplitType splitterType, IImage8Bit tileBseImage, short upperBackgroundThreshold, short lowerBackgroundThreshold, int minimumParticleSizeInPixels)
		{
			switch (splitterType)
			{
				case SplitType.E:
					return new EDeagg(tileBseImage, upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizeInPixels);
				case SplitType.T:
					return new TDeagg(tileBseImage, upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizeInPixels);
				case SplitType.F:
					return new FDeagg(tileBseImage, upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizeInPixels);
				// SplitType.NONE and any other value have no splitter here, so they throw
				// NotImplementedException; ParticleSplitterLoop treats NONE as no split instead.
				default:
					throw new System.NotImplementedException($"Missing implementation for splitter type {splitterType}");
			}
		}

		public IFirstPassSplitter CreateFirstPassSplitter(IImage8Bit tileBseImage, short upperBackgroundThreshold, short lowerBackgroundThreshold, int minimumParticleSizePixels)
		{
			return new FirstPassSplitter(tileBseImage, upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizePixels);
		}
	}
}
