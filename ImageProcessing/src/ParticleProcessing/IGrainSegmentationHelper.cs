/*
 * Segments simple grains from BSE bitmaps within a particle fragment mask, driven by a minimum
 * feature width, image resolution, fallback grid point spacing and a background threshold; it also
 * reports a description and parallel support.
 */
using ClassifiedResult.Interface.Particles;
using Rendario.Applications.SelveLix.Report.Types;
using System.Collections.Generic;
using System.Drawing;

namespace ImageProcessing.ParticleProcessing;
public interface IGrainSegmentationHelper
{
    IList<GrainRegion> FindSimpleGrains(IList<Bitmap> bseTile,
        LengthMicrons minimumFeatureWidthMicrons,
        MicronsPerPixel imageResolution,
        LengthMicrons desiredFallbackGridModePointSpacing,
        IParticleFragment<byte> particleMask, BackgroundBseThresholdChannel backgroundBseThreshold,
        bool mergeGrains = false);

    string Description { get; }
    bool SupportsParallelImplementation { get; }

    /// <summary>
    /// Pairs the background BSE threshold with the index of the channel it refers to.
    /// </summary>
    public struct BackgroundBseThresholdChannel
    {
        public double BackgroundBseThreshold;
        public int ReferenceChannel;
    }
}
