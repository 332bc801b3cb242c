/*
 * Produces the initial particles for a whole tile. The tile's BSE image is thresholded at
 * lowerBackgroundThreshold, each connected foreground region is cut out with its holes filled, and
 * each becomes a particle under a parent built from the tile image and its binary mask. Only this
 * first pass is supported; Deagglomerate throws NotSupportedException.
 */
using ImageProcessing.ParticleProcessing.MLA;
using Emgu.CV;
using Emgu.CV.Structure;
using System.Collections.Generic;
using Emgu.CV.CvEnum;
using Rendario.Applications.SelveLix.Utils;
//EXCLUDESFROMCODECOVERAGE

namespace ImageProcessing
{
    public class FirstPassSplitter: DeaggBase, IFirstPassSplitter
    {
        public FirstPassSplitter(ImageProcessing.ParticleProcessing.MLA.IImage8Bit tileBseImage, short upperBackgroundThreshold, short lowerBackgroundThreshold, 
            int minimumParticleSizePixels)
            : base(tileBseImage, upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizePixels)
        {
        }

        public List<IProcessingParticle> FirstPassDeagg()
        {
            using(var binaryThresholdedImg = BinaryThresholding(tileBseImage, lowerBackgroundThreshold))
            using (var mat = binaryThresholdedImg.Mat)
            using (var grayImg = mat.ToImage<Gray, int>(false))
            {
                // Unlike the deagglomerators, a single label still yields a particle list rather
                // than null.
                var labelDict = CookieCuttingAndFillHoles(grayImg);

                return ProcessingParticleCreator.CreateParticlesFromLabelDictionary(
                    new ProcessingParticle(tileBseImage.Image, binaryThresholdedImg, null, System.Drawing.Rectangle.Empty, 0, 0), 
                    labelDict);
            }
        }

        public override List<IProcessingParticle> Deagglomerate(IProcessingParticle inputImage, IIterationSplitSettings iterationSettings,
            System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken), bool produceTestingResults = false)
        {
            throw new System.NotSupportedException();
        }
    }
}
