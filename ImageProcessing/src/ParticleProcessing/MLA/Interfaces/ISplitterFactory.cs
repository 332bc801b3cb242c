/*
 * Creates deagglomeration splitters of a given split type, or a first-pass splitter, over a tile's
 * 8-bit BSE image with upper and lower background thresholds and a minimum particle size in
 * pixels.
 */
using Emgu.CV;
using Emgu.CV.Structure;

namespace ImageProcessing.ParticleProcessing.MLA.Interfaces;
public interface ISplitterFactory
{
    IDeagg CreateDeaggSplitter(SplitType splitterType, IImage8Bit tileBseImage, short upperBackgroundThreshold, short lowerBackgroundThreshold, int minimumParticleSizeInPixels);
    IFirstPassSplitter CreateFirstPassSplitter(IImage8Bit tileBseImage, short upperBackgroundThreshold, short lowerBackgroundThreshold, int minimumParticleSizePixels);
}
