/*
 * Splits a particle image by flooding its inverted copy. It walks a sorted pixel list down to a
 * percentile threshold, clearing pixels that touch nonzero neighbours and giving isolated pixels
 * new labels. If that finds no split and an EDeagg amount is set, an EDeagg pass over the masked
 * image is tried instead. When either pass splits the particle, Subside is applied, and
 * MaskResultImage is then cut into connected pieces that become new particles. Null is returned
 * when the percentage is negative, the threshold is 0, or only one piece remains.
 */
using Emgu.CV;
using Emgu.CV.Structure;
using ImageProcessing.ParticleProcessing.MLA;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Emgu.CV.CvEnum;

namespace ImageProcessing
{
    public class TDeagg : DeaggBase
    {
        public TDeagg(
            IImage8Bit tileBseImage,
            short upperBackgroundThreshold, short lowerBackgroundThreshold,
            int minimumParticleSizePixels)
            : base(tileBseImage, upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizePixels)
        {
        }

        public override List<IProcessingParticle> Deagglomerate(
            IProcessingParticle inputImage, IIterationSplitSettings iterationSettings,
            CancellationToken cancellationToken = default(CancellationToken), bool produceTestingResults = false)
        {
            // A negative TDeaggPercent turns this method off and yields null.
            var aDeaggAmt = iterationSettings.EDeaggAmount;
            var tEndPoint = iterationSettings.TDeaggPercent;
            if (tEndPoint < 0)
            {
                return null;
            }

            Dictionary<int, List<Point>> result;

            // Working on a copy leaves the input particle's image unchanged.
            using (var bseImage = inputImage.BseData.Image.Copy())
            using (var invertedImage = CreateInvertedImage(bseImage))
            {
                // A threshold of 0 occurs when the percentage exceeds 100, leaving nothing to
                // flood.
                int threshold = CalculateThreshold(invertedImage, tEndPoint);
                if (threshold == 0)
                {
                    return null;
                }

                // cumHist is filled by ImageValue2Array and passed to both Submerge and Subside;
                // Submerge uses its entries as positions in pixelsList.
                var cumHist = new int[256];
                var pixelsList = ImageValue2Array(invertedImage, 2, cumHist);
                bool splitDone = Submerge(invertedImage, threshold, pixelsList, cumHist);


                // EDeagg runs only as a fallback when flooding found no split.
                if (!splitDone && aDeaggAmt > 0)
                {
                    using (var maskMat = MaskResultImage.Mat)
                    using (var maskImage = maskMat.ToImage<Gray, byte>(false))
                    {
                        Image<Gray, byte> mask = null;
                        try
                        {
                            mask = maskImage;
                            // mask is passed by ref so FillHoles may replace it; the finally block
                            // disposes whichever instance it then refers to.
                            FillHoles(ref mask);

                            using (var aInputImage = bseImage.Copy(mask))
                            using (var aDeagg = new EDeagg(new Image8Bit(aInputImage), upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizePixel)
                            {
                                ForceFinalRendering = true
                            })
                            {
                                // A placeholder particle with no mask, no pixels and zero offsets
                                // carries the masked image into EDeagg.
                                var dummyParticle = new ProcessingParticle(aInputImage, null, null, Rectangle.Empty, 0, 0);
                                // More than one resulting particle counts as a split. EDeagg's
                                // mask is copied into MaskResultImage before aDeagg is disposed.
                                splitDone = aDeagg.Deagglomerate(dummyParticle, iterationSettings, default, false).Count > 1;
                                MaskResultImage = aDeagg.MaskResultImage.Copy();
                            }
                        }
                        finally
                        {
                            mask?.Dispose();
                        }
                    }
                }

                if (splitDone)
                {
                    Subside(MaskResultImage, threshold, pixelsList, cumHist);
                }
            }

            result = CookieCuttingAndFillHoles(MaskResultImage);
            // A single piece means no split, which is reported as null rather than as the
            // unchanged particle.
            if (result.Count == 1)
            {
                return null;
            }

            return ProcessingParticleCreator.CreateParticlesFromLabelDictionary(inputImage, result);
        }

        /// <summary>
        /// Works in two passes over sortedPixels. The first pass runs from the end of the list down
        /// to endIndex: each pixel with any nonzero eight-connected neighbour is set to 0, and any
        /// other pixel gets the next label. The second pass runs lower in the list and flood-fills
        /// pixels still holding WsValue with new labels until the filled count reaches the budget.
        /// A split is reported when LabelImage finds more than one region.
        /// </summary>
        private bool Submerge(Image<Gray, byte> invtImage, int endThresh, HelperPixel[] sortedPixels, int[] cumHist)
        {
            var communitiesNum = 0;

            var histCumLength = cumHist[255];
            // Used as a list position: entries from endIndex to cumHist[255]-1 are handled in the
            // first pass.
            var endIndex = cumHist[endThresh - 1];

            var WsValue = 1;
            // The count returned by RangeThreshold sets the size of the second pass's budget.
            var WaterAreaPixelCount = RangeThreshold(invtImage, 1, 255, WsValue);

            var imgData = invtImage.Data;
            var colorLevel = WsValue;

            // Iterate pixel list from the highest pixel value (white) down.
            for (int i = histCumLength - 1; i >= endIndex; i--)
            {
                if (ChangeTouchingValue(imgData, sortedPixels[i].X, sortedPixels[i].Y, 0))
                {
                    communitiesNum++;
                }
                else
                {
                    colorLevel++;
                    // Labels wrap from 254 back to 2, so they never reach 255 and never reuse 0 or
                    // WsValue.
                    if (colorLevel == 255)
                    {
                        colorLevel = WsValue + 1;
                    }

                    imgData[sortedPixels[i].Y, sortedPixels[i].X, 0] = (byte)colorLevel;
                }
            }


            // For example, a count of 1000, a list length of 1200 and an endIndex of 300 give a
            // budget of 100 filled pixels.
            int totalWsPixelCount = WaterAreaPixelCount - cumHist[cumHist.Length - 1];
            var startIndex = endIndex;
            int remainedPixelCount = startIndex + totalWsPixelCount;
            int resultCount = 0;

            for (int i = startIndex - 1; i >= 0 && resultCount < remainedPixelCount; i--)
            {
                // Only pixels still at WsValue start a fill; once a region is relabelled its other
                // pixels no longer match, so each region is filled only once.
                if (imgData[sortedPixels[i].Y, sortedPixels[i].X, 0] == WsValue)
                {
                    colorLevel++;
                    if (colorLevel == 255)
                    {
                        colorLevel = WsValue + 1;
                    }
                    // Passing false selects eight-connected filling, which matches the neighbour
                    // test in the first pass.
                    resultCount += FloodFill(invtImage, (byte)colorLevel, sortedPixels[i].X, sortedPixels[i].Y, false);
                }
            }

            return LabelImage(invtImage) > 1;
        }

        /// <summary>
        /// Returns the number of pixels that CvInvoke.FloodFill repainted with newLevel;
        /// crossChecking set to true limits filling to the four side neighbours.
        /// </summary>
        private static int FloodFill(Image<Gray, byte> img, byte newLevel, int x, int y, bool crossChecking)
        {
            Connectivity model = Connectivity.FourConnected;
            if (!crossChecking)
            {
                model = Connectivity.EightConnected;
            }

            var argument = new Rectangle();

            return CvInvoke.FloodFill(img, null, new Point(x, y), new MCvScalar(newLevel),
                out argument,
                CvScalarZero, CvScalarZero,
                model);
        }

        /// <summary>
        /// Sets the pixel at (x, y) to newValue only when an eight-connected neighbour is nonzero,
        /// and returns whether it did.
        /// </summary>
        private static bool ChangeTouchingValue(byte[,,] imgData, int x, int y, byte newValue)
        {
            int height = imgData.GetLength(0);
            int width = imgData.GetLength(1);
            if (TouchingExist(imgData, width, height, x, y, false))
            {
                imgData[y, x, 0] = newValue;
                return true;
            }

            return false;
        }

        /// <summary>
        /// c is the column and r the row. The bounds checks stop edge pixels from reading outside
        /// the array. The four side neighbours are always tested, and the diagonals only when
        /// crossChecking is false.
        /// </summary>
        private static bool TouchingExist(byte[,,] imgData, int width, int height,
            int c, int r, bool crossChecking)
        {
            if (c + 1 < width && imgData[r, c + 1, 0] > 0) return true;
            if (r - 1 >= 0 && imgData[r - 1, c, 0] > 0) return true;
            if (c - 1 >= 0 && imgData[r, c - 1, 0] > 0) return true;
            if (r + 1 < height && imgData[r + 1, c, 0] > 0) return true;

            if (!crossChecking)
            {
                if (c + 1 < width && r - 1 >= 0 && imgData[r - 1, c + 1, 0] > 0) return true;
                if (r - 1 >= 0 && c - 1 >= 0 && imgData[r - 1, c - 1, 0] > 0) return true;
                if (c - 1 >= 0 && r + 1 < height && imgData[r + 1, c - 1, 0] > 0) return true;
                if (r + 1 < height && c + 1 < width && imgData[r + 1, c + 1, 0] > 0) return true;
            }

            return false;
        }

        /// <summary>
        /// Builds a histogram of the inverted image with bin 0 cleared, sums it from 255 downward,
        /// and returns the first value whose share of nonzero pixels at or above it is below
        /// endPercent. With 1000 nonzero pixels and endPercent 30, if 320 pixels are 40 or higher
        /// and 280 are 41 or higher, the result is 41.
        /// </summary>
        private int CalculateThreshold(Image<Gray, byte> invtImage, int endPercent)
        {
            // Percentage Point
            int[] histGram = CreateHistogram(invtImage);
            int length = histGram.Length;
            int[] histCum = new int[length];

            // Clearing bin 0 keeps background pixels out of the percentages.
            histGram[0] = 0;
            histCum[length - 1] = histGram[length - 1];

            for (int i = length - 2; i >= 0; i--)
            {
                histCum[i] = histCum[i + 1] + histGram[i];
            }

            double max100_per_histCum0 = 100.0 / histCum[0];
            var cumPercentArray = new double[length];


            // Cumulative percent
            for (int i = 0; i < length; i++)
            {
                cumPercentArray[i] = histCum[i] * max100_per_histCum0;
            }

            int j = 0;
            while (j < length)
            {
                // When endPercent exceeds 100 and any pixel is nonzero, the loop breaks at j = 0,
                // which Deagglomerate treats as no split.
                if (cumPercentArray[j] < endPercent) break;
                j++;
            }

            return j;
        }
    }
}
