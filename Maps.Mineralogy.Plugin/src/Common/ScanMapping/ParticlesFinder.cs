/*
 * Segments a BSE image file into particles. It builds splitter settings from the background
 * threshold, pixel size and minimum grain size, then hands them, together with the cancellation
 * token, to a single SampleSegmentor that is reused across calls.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using Rendario.Applications.SelveLix.Report.Types;
using ImageProcessing;
using ImageProcessing.ParticleProcessing.MLA;
using ImageProcessing.SampleSegmentation;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using System.Threading;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public class ParticlesFinder : IParticlesFinder
    {
        private readonly SampleSegmentor sampleSegmentor;

        public ParticlesFinder()
        {
            sampleSegmentor = new SampleSegmentor();
        }

        public IEnumerable<ParticleData> FindParticles(string imageFile, IBSEThresholdValue backgroundThreshold, double bseImagePixelSizeInUm, double minimumGrainSizeInUm, bool searchRangesDefined, CancellationToken cancellationToken)
        {
            // The loop iteration count depends only on whether search ranges are defined: 1 when
            // they are, 0 otherwise.
            var loopIterations = searchRangesDefined ? (short)1 : (short)0;
            // The split sequence holds only SplitType.NONE. Pixel size and grain size are wrapped
            // in typed units, and the threshold is first converted to an 8-bit pixel value.
            var splitterSettings =
                new ParticleSplitterSettings(
                    backgroundThreshold.As8BitPixelValue(),
                    StronglyTypedDouble<MicronsPerPixel>.Create(bseImagePixelSizeInUm),
                    StronglyTypedDouble<LengthMicrons>.Create(minimumGrainSizeInUm))
                {
                    MlaSplitSettings = new MlaSplitterSettings
                    {
                        SplitSequence = new []{SplitType.NONE},
                        LoopIterations = loopIterations
                    }
                };

            return sampleSegmentor.FindParticlesForDrawing(imageFile, splitterSettings, cancellationToken);
        }
    }
}
