/*
 * Splits one agglomerated particle into several by growing seeds taken from a distance map of its
 * foreground. Deagglomerate runs the stages in a fixed order on a copy of the particle's BSE
 * image: binary threshold, distance transform turned into an inverted backbone image, submerging
 * that image to leave seed regions, growing the seeds back over the remaining foreground ring by
 * ring in Subside, then re-merging gaps judged spurious. Each stage's image feeds the next. The
 * final label image is kept in MaskResultImage before it is cut into particles, and a cancellation
 * check sits between stages.
 */
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using Rendario.Applications.SelveLix.Utils;
using ImageProcessing.ParticleProcessing.MLA;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;

namespace ImageProcessing
{
    public class EDeagg : DeaggBase
    {
        /// <summary>
        /// When true, Deagglomerate returns particles even if only one label remains; when false
        /// that case yields null. FDeagg sets it so it can count the result.
        /// </summary>
        public bool ForceFinalRendering { get; set; }


        public EDeagg(IImage8Bit tileBseImage, short upperBackgroundThreshold, short lowerBackgroundThreshold,
                      int minimumParticleSizePixels)
            : base(tileBseImage, upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizePixels)
        {
        }

        /// <summary>
        /// Each stage image is disposed by its using block once later stages finish, so only
        /// MaskResultImage and the returned particles outlive the call.
        /// </summary>
        public override List<IProcessingParticle> Deagglomerate(IProcessingParticle parentParticle, IIterationSplitSettings iterationSettings, CancellationToken cancellationToken = default(CancellationToken), bool produceTestingResults = false)
        {
            // EDeaggAmount sets how far below the backbone maximum the submerge cut lies; see
            // Submerge.
            var eDeaggAmount = iterationSettings.EDeaggAmount;

            // The parent's image is copied so every stage works on a private buffer that this
            // using block frees.
            using (var originalBseImageCopy = parentParticle.BseData.Image.Copy())
            {
                cancellationToken.ThrowIfCancellationRequested();

                // dt is only set and read when produceTestingResults is true; it is reset before
                // each stage so each logged time covers one stage.
                DateTime? dt = null;
                if (produceTestingResults)
                    dt = DateTime.Now;
                // Foreground is decided by lowerBackgroundThreshold alone; Subside and
                // FixSpuriousBreakages reuse this binary image as the set of pixels to be labelled
                // or left as gaps.
                using (var binaryThresholdedImg = BinaryThresholding(originalBseImageCopy, lowerBackgroundThreshold))
                {
                    if (produceTestingResults)
                        TestingResults.AddResult("Binary threshold", DateTime.Now - dt.Value, binaryThresholdedImg.Mat);

                    cancellationToken.ThrowIfCancellationRequested();

                    if (produceTestingResults)
                        dt = DateTime.Now;
                    using (Image<Gray, byte> invertedBackboneImg = CreateInvertedBackBoneImage(binaryThresholdedImg))
                    {
                        if (produceTestingResults)
                            TestingResults.AddResult("Inverted backbone", DateTime.Now - dt.Value, invertedBackboneImg.Mat);

                        cancellationToken.ThrowIfCancellationRequested();

                        if (produceTestingResults)
                            dt = DateTime.Now;
                        using (var submergedImg = Submerge(invertedBackboneImg, eDeaggAmount))
                        {
                            if (produceTestingResults)
                                TestingResults.AddResult("Submerged", DateTime.Now - dt.Value, submergedImg.Mat);

                            cancellationToken.ThrowIfCancellationRequested();

                            if (produceTestingResults)
                                dt = DateTime.Now;
                            using (var labeledInvertedSubmergedImg = Subside(submergedImg, binaryThresholdedImg, originalBseImageCopy, invertedBackboneImg))
                            {
                                if (produceTestingResults)
                                    TestingResults.AddResult("Subsided", DateTime.Now - dt.Value, labeledInvertedSubmergedImg.Mat);

                                cancellationToken.ThrowIfCancellationRequested();

                                if (produceTestingResults)
                                    dt = DateTime.Now;

                                // The label image returned here is the same object Subside
                                // produced, changed in place, so MaskResultImage keeps a copy of it
                                // that outlives the using block disposing the original.
                                MaskResultImage = FixSpuriousBreakages(labeledInvertedSubmergedImg, binaryThresholdedImg, originalBseImageCopy).Copy();

                                if (produceTestingResults)
                                    TestingResults.AddResult("Fixed spurious breakages", DateTime.Now - dt.Value, MaskResultImage.Mat);

                                Dictionary<int, List<Point>> labelDict = CookieCuttingAndFillHoles(MaskResultImage);
                                // A single label means nothing split, and null reports that unless
                                // ForceFinalRendering asks for the particles anyway.
                                if (!ForceFinalRendering && labelDict.Count == 1)
                                    return null;

                                return ProcessingParticleCreator.CreateParticlesFromLabelDictionary(
                                    parentParticle,
                                    labelDict
                                    );
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method identifies the SPURIOUS background pixels as determined by proculumbra.
        /// Most of the time, the system is able to reconstitut 2 particles from the spurious breakages back to being 1 complete particle.
        /// In rare case where the system is unable to do so, this function is necessary. <br/>
        /// Note, this function may not necessarily fix breakages that produce more than 2 particles.
        /// </summary>
        private Image<Gray, int> FixSpuriousBreakages(Image<Gray, int> subsidedImage
                                                    , Image<Gray, byte> filteredImage
                                                    , Image<Gray, byte> baseImage)
        {
            // The int labels are viewed as bytes and thresholded above 0, giving 255 wherever
            // Subside assigned any label.
            using (var subtractMat = subsidedImage.Mat)
            using (var subtractImage = subtractMat.ToImage<Gray, byte>(false))
            using (var backgroundMask = subtractImage.ThresholdBinary(new Gray(0), new Gray(255)))
            using (var filteredImageCut = filteredImage.Sub(backgroundMask))
            using (var breakageLabeledImg = new Image<Gray, int>(filteredImageCut.Size))
            {
                // Each 8-connected gap gets its own label, and the lookup maps each label to its
                // pixels.
                CvInvoke.ConnectedComponents(filteredImageCut, breakageLabeledImg, LineType.EightConnected);
                var breakageLookupDictionary = GeneratePixelValuePointsLookUpWithOptionalFiltering(breakageLabeledImg,
                    breakageLabeledImg.Width, breakageLabeledImg.Height, null);

                var baseData = baseImage.Data;
                foreach (var kvp in breakageLookupDictionary)
                {
                    // Gaps that pass the intensity test are filled in so the particles on either
                    // side join; the rest stay 0 and keep the particles apart.
                    if (IsBreakageSpurious(kvp.Value, breakageLabeledImg, baseData))
                    {
                        MergeBreakagesToParticles(subsidedImage, kvp.Value);
                    }
                }

                return subsidedImage;
            }
        }

        /// <summary>
        /// Writes label 255 on every listed pixel straight into the label data; each loop iteration
        /// writes only its own point.
        /// </summary>
        private void MergeBreakagesToParticles(Image<Gray, int> subsidedImage, List<Point> breakagePixels)
        {
            var breakageData = subsidedImage.Data;    
            ParallelForLoopExtensions.RunForLoopFromZeroWith16wayLoopUnrolling(breakagePixels.Count, i =>
            {
                var pixel = breakagePixels[i];
                breakageData[pixel.Y, pixel.X, 0] = 255;    //just bump this up to 255, it doesn't really matter, since the cookie cutting will reindex afterwards.
            });
        }

        /// <summary>
        /// Compares the breakage's mean BSE intensity with the mean of the nonzero BSE pixels in a
        /// box around it; a breakage that is not notably darker than its surroundings counts as
        /// spurious.
        /// </summary>
        private bool IsBreakageSpurious(List<Point> pixels
                                      , Image<Gray, int> breakageLabeledImg
                                      , byte[,,] bsePixels)
        {
            //This was the original proculumbra calculation
            //=== start here ===
            var rect = pixels.GetBounds();
            int left = rect.X;
            int top = rect.Y;
            int right = rect.Right - 1;
            int bottom = rect.Bottom - 1;
            int thresholdOffset = 1;
            int SPURIOUS_THRESHOLD_MAX = 10;
            int SPURIOUS_THRESHOLD_PIXEL_EXPANSION = 2;

            int imgWidth = breakageLabeledImg.Width;
            int imgHeight = breakageLabeledImg.Height;

            //seam 1 compute bbox expansion
            for (int i = 0; i < SPURIOUS_THRESHOLD_PIXEL_EXPANSION; i++)
            {
                // Each pass widens the box by one pixel per side, clamped to the image, so in a
                // large image a box from (5,5) to (8,8) becomes (3,3) to (10,10) after two passes.
                right = Math.Min(right + 1, imgWidth - 1);
                left = Math.Max(left - 1, 0);
                bottom = Math.Min(bottom + 1, imgHeight - 1);
                top = Math.Max(top - 1, 0);
            }
            //end seam 1

            //seam 2 compute bbox avg intensity
            int totalIntensityOuter = 0;
            int totalIntensityInner = 0;
            int totalPxCountOuter = 0;
            int totalPxCountInner = 0;
            // Columns left to right-1 and rows top to bottom-1 are visited. The outer sum counts
            // only nonzero BSE pixels, so background inside the box does not pull the surrounding
            // mean down.
            for (int x = left; x < right; x++)
            {
                for (int y = top; y < bottom; y++)
                {
                    int pix_value = bsePixels[y, x, 0];
                    if (pix_value != 0)
                    {
                        totalPxCountOuter++;
                        totalIntensityOuter += pix_value;
                    }
                    // Contains is a linear search, so this test costs the breakage's size for each
                    // box pixel.
                    if (pixels.Contains(new Point(x, y)))
                    {
                        totalPxCountInner++;
                        totalIntensityInner += pix_value;
                    }
                }
            }

            // Both divisions are done in double, so a zero count gives NaN instead of an
            // exception, and the comparison below is false for NaN.
            double avg_intensity = ((double)totalIntensityOuter) / totalPxCountOuter;
            double avg_intensityInner = ((double)totalIntensityInner) / totalPxCountInner;
            // The allowed darkness margin is the counted breakage pixels minus one, capped at 10.
            // With an outer mean of 120, a 4-pixel breakage gets margin 3: a mean of 118 passes
            // since 118 >= 117, while 110 keeps the break.
            double dynamicSpuriousThreshold = Math.Min(SPURIOUS_THRESHOLD_MAX, totalPxCountInner - thresholdOffset);
            //end seam 2
            //=== end here ===

            //for "spurious_threshold = 1", below is equal to avg_intensity_inner >= avg_intensity
            return avg_intensityInner >= (avg_intensity - dynamicSpuriousThreshold); //seam 3 compute relaxed condition
        }

        /// <summary>
        /// Labels the submerged seeds, then gathers every foreground pixel no seed covers, grouped
        /// by its inverted backbone value, and hands the groups to MergeSubmergedPixels, which
        /// returns a new label image.
        /// </summary>
        private Image<Gray, int> Subside(Image<Gray, byte> submergedImg
                                       , Image<Gray, byte> filteredImage
                                       , Image<Gray, byte> bseImage
                                       , Image<Gray, byte> invertedBackboneImg)
        {
            using (var submergedLabeled = new Image<Gray, int>(submergedImg.Size))
            {
                // numLabels includes background label 0, so seed labels run from 1 to numLabels-1
                // and numLabels is the first free label.
                int numLabels = CvInvoke.ConnectedComponents(submergedImg, submergedLabeled, LineType.EightConnected);

                var filteredImageData = filteredImage.Data;
                var submergedLabelData = submergedLabeled.Data;
                var invertedBackboneData = invertedBackboneImg.Data;
                var invertedBbIntensityToPointsDict = new Dictionary<int, List<Point>>();

                var height = filteredImage.Height;
                var width = filteredImage.Width;

                for (int row = 0; row < height; row++)
                {
                    for (int col = 0; col < width; col++)
                    {
                        // Only foreground pixels that are still unlabelled are queued; a zero
                        // inverted backbone value at such a pixel is treated as impossible and
                        // throws.
                        if (filteredImageData[row, col, 0] != 0
                            && submergedLabelData[row, col, 0] == 0)
                        {
                            var invertedBbValue = invertedBackboneData[row, col, 0];
                            if (invertedBbValue == 0)
                                throw new Exception("shouldn't happen");

                            // Pixels sharing one backbone value form a ring, collected in
                            // row-major order.
                            invertedBbIntensityToPointsDict.AddToList(invertedBbValue,
                                new Point(col, row));
                        }
                    }
                }

                return MergeSubmergedPixels(invertedBbIntensityToPointsDict,
                    bseImage.Data,
                    numLabels,
                    submergedLabeled);
            }
        }

        /// <summary>
        /// Works on a copy of the seed labels and processes rings in ascending key order, so each
        /// ring can attach to labels written by earlier rings. Within a ring, brighter BSE pixels
        /// are tried first, which decides the outcome when assignments made earlier in the pass
        /// change what later pixels touch.
        /// </summary>
        private static Image<Gray, int> MergeSubmergedPixels(Dictionary<int, List<Point>> invertedBbIntensityToPointsDict,
            byte[,,] bseData,
            int labelsCount,
            Image<Gray, int> submergedLabeledImage)
        {
            Image<Gray, int> outputImage = submergedLabeledImage.Copy();
            var submergedLabeledData = outputImage.Data;

            var invertedBbIntensityKeysSortedReversed = invertedBbIntensityToPointsDict.Keys.ToList();
            invertedBbIntensityKeysSortedReversed.Sort();

            var highestLabelIndex = labelsCount;
            var imgWidth = submergedLabeledImage.Width;
            var imgHeight = submergedLabeledImage.Height;
            foreach (var ringData in invertedBbIntensityKeysSortedReversed)
            {
                var ringPointsSortedByMapImageIntensity = invertedBbIntensityToPointsDict[ringData]
                    .OrderByDescending(p => bseData[p.Y, p.X, 0])
                    .ToList();

                MergePixelRing(ringPointsSortedByMapImageIntensity, highestLabelIndex,
                    imgWidth, imgHeight, submergedLabeledData);
            }

            return outputImage;
        }

        /// <summary>
        /// First lets ring pixels join neighbouring labels; pixels touching none stay on the stack.
        /// Then one such pixel at a time becomes a new particle and the rest retry, so an isolated
        /// cluster grows from that seed. With highestLabelIndex 5 and two separate unattached
        /// blobs, the first popped pixel gets label 6, its blob fills in, and the other blob's
        /// popped pixel gets 7.
        /// </summary>
        private static void MergePixelRing(List<Point> ringPixels, int highestLabelIndex, int imageWidth, int imageHeight, int[,,] submergedLabeledData)
        {
            var pixelsToCheckAgain = new Stack<Point>();
            Restore(ringPixels, pixelsToCheckAgain, imageWidth, imageHeight, submergedLabeledData);
            while (pixelsToCheckAgain.Count > 0)
            {
                highestLabelIndex++;
                Point pixel = pixelsToCheckAgain.Pop();
                submergedLabeledData[pixel.Y, pixel.X, 0] = highestLabelIndex;
                if (pixelsToCheckAgain.Count > 0)
                {
                    var pts = pixelsToCheckAgain.ToList();
                    pixelsToCheckAgain.Clear();
                    Restore(pts, pixelsToCheckAgain, imageWidth, imageHeight, submergedLabeledData);
                }
            }
        }

        const int UNDEFINED_PARTICLE_LABEL = 0;
        /// <summary>
        /// Repeats passes until every pixel is labelled or left as a boundary, or until a pass
        /// makes no progress. Labels are written straight into the data, so a pixel later in a pass
        /// can attach to one labelled earlier in it. On return the stack holds the pixels that
        /// touched no particle in the last pass.
        /// </summary>
        static void Restore(List<Point> ringPixels, Stack<Point> pixelsToCheckAgain, int imageWidth, int imageHeight,
            int[,,] submergedLabeledData)
        {
            while (ringPixels.Count > 0)
            {
                foreach (Point pixel in ringPixels)
                {
                    int touchingParticleLabel;
                    var touchResult = FindNearbyNeighborParticles(pixel, submergedLabeledData, imageWidth, imageHeight,
                        out touchingParticleLabel);
                    switch (touchResult)
                    {
                        case ParticleTouchResult.Touching1Particle:
                            submergedLabeledData[pixel.Y, pixel.X, 0] = touchingParticleLabel;
                            break;
                        case ParticleTouchResult.NotTouchingAnyParticle:
                            pixelsToCheckAgain.Push(pixel);
                            break;
                        // A pixel touching two particles stays 0 and becomes part of the boundary;
                        // it is not retried.
                        case ParticleTouchResult.TouchingMoreThanOneParticle:
                            break;
                        default:
                            throw new InvalidOperationException();
                    }
                }

                // Progress means some pixel was labelled or dropped as a boundary. If every pixel
                // went back on the stack, another pass would repeat forever, so the loop stops and
                // leaves the stack filled for MergePixelRing.
                if (ringPixels.Count == pixelsToCheckAgain.Count)
                    break;
                // ToList on a stack lists the most recently pushed pixel first, so each retry pass
                // runs in reverse order.
                ringPixels = pixelsToCheckAgain.ToList();
                pixelsToCheckAgain.Clear();
            }
        }


        /// <summary>
        /// Maps the coordinate overload's result: -1 means neighbours with different labels, 0
        /// means no labelled neighbour, and any other value is the one label found.
        /// </summary>
        static ParticleTouchResult FindNearbyNeighborParticles(Point point, int[,,] submergedLabeledData, int width, int height, out int touchingParticleLabel)
        {
            //given ptL, find any neighbor which already has an associated particle 
            //return the GridID of the first found neighbor 
            touchingParticleLabel = FindNearbyNeighborParticles(
                point.X, point.Y, submergedLabeledData, width, height);

            if (touchingParticleLabel == -1)    //Two different particles.
                return ParticleTouchResult.TouchingMoreThanOneParticle;
            if (touchingParticleLabel != UNDEFINED_PARTICLE_LABEL)
                return ParticleTouchResult.Touching1Particle;

            return ParticleTouchResult.NotTouchingAnyParticle;
        }

        /// <summary>
        /// Keeps only the low part of the inverted backbone. Pixels above the cut are zeroed, and
        /// those at or below it keep their value and become the seeds that Subside labels.
        /// </summary>
        static Image<Gray, byte> Submerge(Image<Gray, byte> invertedBackboneImg, int eDeaggAmount)
        {
            double minVal = 0, maxVal = 0;
            Point ptMin = Point.Empty, ptMax = Point.Empty;

            CvInvoke.MinMaxLoc(invertedBackboneImg, ref minVal, ref maxVal, ref ptMin, ref ptMax);
            var width = invertedBackboneImg.Width;
            var height = invertedBackboneImg.Height;
            var result = invertedBackboneImg.Copy();
            // The cut never falls below half the maximum. With maxVal 200, an amount of 30 cuts at
            // 170, while an amount of 150 gives 50, which is raised to 100.
            var submergedValue = Math.Max(maxVal / 2, maxVal - eDeaggAmount);
                    
            using (var matWithSubmergedVal = new Image<Gray, byte>(width, height))
            {
                matWithSubmergedVal.SetValue(submergedValue);

                // Byte subtraction saturates at 0, so the difference is nonzero exactly where a
                // pixel exceeds the cut, and that difference is the mask for zeroing.
                using (var subtractWithSubmerged = result.Sub(matWithSubmergedVal))
                {
                    result.SetValue(0, subtractWithSubmerged);
                    return result;
                }
            }
        }


        /// <summary>
        /// Computes each foreground pixel's Euclidean distance to the nearest background pixel,
        /// narrows it to 8 bits and inverts it through CreateInvertedImage.
        /// </summary>
        static Image<Gray, byte> CreateInvertedBackBoneImage(Image<Gray, byte> filteredImage)
        {
            using (var distanceTransformed = new Mat()) //can't use an image here.
            using (var distanceTransformKernel = CvInvoke.GetStructuringElement(ElementShape.Rectangle, new Size(3, 3), new Point(1, 1)))
            {
                // Background pixels get distance 0, and mask size 3 makes OpenCV use its
                // approximate L2 metric.
                CvInvoke.DistanceTransform(filteredImage, distanceTransformed, distanceTransformKernel, Emgu.CV.CvEnum.DistType.L2, 3);
                //above function softens the image, so we want to binarize it again
                distanceTransformed.ConvertTo(distanceTransformed, Emgu.CV.CvEnum.DepthType.Cv8U);

                // The conversion to 8-bit rounds the distances and saturates any above 255, so
                // very thick regions flatten at 255 before inversion.
                using (var binarizedDistTransformImg = distanceTransformed.ToImage<Gray, byte>(false))
                {
                    return CreateInvertedImage(binarizedDistTransformImg);
                }
            }
        }
    }
}
