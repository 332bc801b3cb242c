/*
 * Adapts a single BSE tile and a plain background threshold to the helper's FindSimpleGrains. It
 * wraps the tile in a one-element array and packs the threshold into channel-0 gating settings.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Report.Types;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using ClassifiedResult.Interface;
using ImageProcessing.SampleSegmentation;
using ClassifiedResult.Interface.Particles;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using System.Drawing;
using Emgu.CV;

namespace ImageProcessing.ParticleProcessing
{
    public static class GrainSegmentationHelperExtensions
    {
        #region Media Interface
        public static IList<GrainRegion> FindSimpleGrains(this IGrainSegmentationHelper grainSegmentation, Bitmap bseTile, LengthMicrons minimumFeatureWidthMicrons, MicronsPerPixel imageResolution, LengthMicrons desiredFallbackGridModePointSpacing, 
            IParticleFragment<byte> particleMask,  
            double backgroundBseThreshold
            , bool mergeGrains = false)
        {

            // The threshold is passed through unscaled, so callers must give it in whatever scale
            // the helper compares against.
            var pixelAnalysisSettings = new IGrainSegmentationHelper.BackgroundBseThresholdChannel()
            {
                ReferenceChannel = 0,
                BackgroundBseThreshold = backgroundBseThreshold
            };

            // mergeGrains defaults to false, and grains come back exactly as the helper returns
            // them.
            var grains = grainSegmentation.FindSimpleGrains(new[] { bseTile }, minimumFeatureWidthMicrons, imageResolution, desiredFallbackGridModePointSpacing, particleMask, pixelAnalysisSettings, mergeGrains);

            return grains;
        }




        #endregion

    }
}
