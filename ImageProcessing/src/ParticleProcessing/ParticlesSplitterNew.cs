/*
 * Splits a tile's grey-level image into individual particles and turns each one into a particle
 * fragment. The private pipeline smooths and thresholds the image, removes specks and fills small
 * holes, then builds watershed markers from the regional minima of an inverted, normalised
 * distance map and runs a marker-based watershed. Foreground pixels left without a particle label
 * become missing regions: isolated ones become new particles, and ones that border particles are
 * merged into them, split among several neighbours by a nearest-neighbour vote when needed. The
 * resulting label-to-pixels dictionary is then cut into per-particle masks, perimeters and
 * grey-level crops. The cancellation token and several tuning fields are instance state
 * overwritten by each call, and most steps record their timing and image into TestingResults.
 */
using ClassifiedResult.Id;
using ClassifiedResult.Interface.DataSource;
using ClassifiedResult.Interface.Particles;
using ClassifiedResult.Types;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using Rendario.Applications.SelveLix.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ImageProcessing.ParticleProcessing
{
    /// <summary>
    /// One pipeline object: besides the tuning fields, it holds the current call's cancellation
    /// token and a TestingResults collector that it disposes.
    /// </summary>
    public class ParticlesSplitterNew : IParticlesSplitter, IDisposable
    {
        #region Feilds

        /// <summary>
        /// Gain used by ConvertScaleAbs in preprocessing: each output is |1.2·v + ScaleAbsShift|
        /// saturated to 0..255, so 100 becomes 120 and 220 (264) clips to 255.
        /// </summary>
        private double ScaleAbsScale = 1.2; //a.k.a Alpha
        /// <summary>
        /// Offset added after the gain; at 0 the scaled values are not shifted.
        /// </summary>
        private double ScaleAbsShift = 0;//a.k.a Beta

        //For advanced visulaisation testing, just set the below field and you can analyse the results
        //of the intermediate states of the particle splitting algorithm
        public ParticleSplittingTestResults TestingResults;

        //logic
        int Threshold = 45; //a.k.a Background Threshold
        /// <summary>
        /// The defaults of Threshold and this field are overwritten from the settings at the start
        /// of every run of the private pipeline.
        /// </summary>
        int MinimumParticleSizePixel = 3;
        /// <summary>
        /// Depth h for the h-minima step: valleys of the inverted distance map shallower than about
        /// this many grey levels are filled in, so they do not become separate watershed markers.
        /// </summary>
        int ParticleHeightMinimum = 9;  //use PixelWidth x 3
        /// <summary>
        /// Together with the next field, the range the 8-bit distance map is stretched to:
        /// background (distance 0) maps to 40 and the largest distance in the tile to 100.
        /// </summary>
        int DistanceTransNormMin = 40;
        int DistanceTransNormMax = 100;
        /// <summary>
        /// Spatial and range sigmas passed to DetailEnhance in preprocessing.
        /// </summary>
        float DetailEnhanceSigmaS = 15.0f;
        float DetailEnhanceSigmaR = 0.1f;
        /// <summary>
        /// Spatial and range sigmas passed to the recursive edge-preserving filter that runs before
        /// DetailEnhance.
        /// </summary>
        float EdgePreserveSigmaS = 12;
        float EdgePreserveSigmaR = 0.1f;

        /// <summary>
        /// k for the nearest-neighbour classifier that divides a missing region among its
        /// neighbouring particles: each pixel follows the vote of the three closest pixels of those
        /// particles.
        /// </summary>
        private int numberOfNeighborParticlesToSplitMissingRegionsTo = 3;
        /// <summary>
        /// Missing regions, and split-off pieces of them, with this many pixels or fewer are
        /// discarded rather than merged: a 20-pixel piece is dropped, a 21-pixel one kept.
        /// </summary>
        private int minimumMissingRegionChunkSizeToMergeInPixels = 20;


        /// <summary>
        /// Supplied by the caller and used only in BuildParticleFragment to create each output
        /// fragment; this class does not dispose it.
        /// </summary>
        private IParticleFragmentFactory<byte> _particleFragmentFactory;

        #endregion

        /// <summary>
        /// TestingResults is always created here, so every step can record into it without null
        /// checks; the field is public and can be replaced before a run.
        /// </summary>
        public ParticlesSplitterNew(IParticleFragmentFactory<byte> particleFragmentFactory)
        {
            _particleFragmentFactory = particleFragmentFactory;
            TestingResults = new ParticleSplittingTestResults();
        }

        //The pipeline
        public IParticlesSeparationResult FindParticleFragments(ITile tile, Image<Gray, byte> tileBseImage,
            IParticleSplitterSettings particleSplitterSetting, CancellationToken cancellationToken,
            bool produceTestingResults = false)
        {
            // Stored in a field because every step, including lambdas run inside Parallel loops,
            // checks it; a later call on the same instance replaces it.
            this.cancellationToken = cancellationToken;
            var startTiming = DateTime.Now;

            //Normal Pipeline 
            var taskFinding = Task.Factory.StartNew(() =>
                FindParticleFragments(tileBseImage, particleSplitterSetting.MinimumParticleSizeInPixels, particleSplitterSetting.BackgroundThreshold), cancellationToken);
            // The segmentation runs on a task but this thread blocks until it finishes, so
            // cancellation or a failure inside the task surfaces as an exception from Wait rather
            // than as a partial result.
            taskFinding.Wait(cancellationToken);
            var startCreateFlagment = DateTime.Now;
            // Fragment building runs on the calling thread and crops tileBseImage, the unsmoothed
            // input, using the label-to-pixels dictionary the task returned.
            var particleFragments = CreateParticleFragments(taskFinding.Result, tileBseImage, tile);
            TestingResults.AddResult("Create particle fragments", DateTime.Now - startCreateFlagment, null);
            var particlesSeparationResult = new ParticlesSeparationResult(particleFragments, null);

            //Pipeline Ends
            TestingResults.TotalProcessingTime = DateTime.Now - startTiming;

            return particlesSeparationResult;
        }

        /// <summary>
        /// Writes the collected step images and timings to the directory and returns the same
        /// collector, so its contents stay available to the caller.
        /// </summary>
        public IParticleSplittingTestResults SaveTestingResults(string destinationDirectory)
        {
            TestingResults.SaveResults(destinationDirectory);
            return TestingResults;
        }

        /// <summary>
        /// Returns a map from particle label to the tile coordinates of its pixels, after small
        /// regions are dropped and missing regions merged. Labels are not contiguous: watershed
        /// particles keep their marker-derived values and isolated missing regions get new ones
        /// above the current maximum.
        /// </summary>
        private Dictionary<int, List<Point>> FindParticleFragments(Image<Gray, byte> baseImage, int minimumParticleSizeInPixels, short backgroundThreshold)
        {
            // Overwrites the field defaults with this run's settings.
            Threshold = backgroundThreshold;
            MinimumParticleSizePixel = minimumParticleSizeInPixels;
            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //PreProcessing
            var timingStart = DateTime.Now;
            // tempBaseImg is reused later as the watershed relief, so the watershed runs on the
            // same smoothed, contrast-scaled image that was thresholded.
            var tempBaseImg = PreprocessInputImage(baseImage);
            TestingResults.AddResult("Pre-processing", DateTime.Now - timingStart, tempBaseImg.Mat);

            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //BinaryThresholding 
            timingStart = DateTime.Now;
            // Pixels strictly above the threshold become 255 and all others 0; with a threshold of
            // 45, a value of 45 gives 0 and 46 gives 255.
            var thresholdedImageStep1 = BinaryThresholding(tempBaseImg, backgroundThreshold);
            TestingResults.AddResult("Binary Thresholding", DateTime.Now - timingStart,
                thresholdedImageStep1.Mat);


            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //Eroding and Dilating
            timingStart = DateTime.Now;
            // Removes specks too small to survive the erosion while keeping the original outline
            // of every blob that remains.
            var erodedDilatedImageStep2 =
                RemoveNoiseViaErosionAndDilation(thresholdedImageStep1, minimumParticleSizeInPixels);
            TestingResults.AddResult("Eroding and Dilating", DateTime.Now - timingStart,
                erodedDilatedImageStep2.Mat);

            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //If there are no patricules in the tile, then quit early. Otherwise Emgu will often crash in this situation.
            if (CvInvoke.CountNonZero(erodedDilatedImageStep2) == 0)
            {
                // An empty foreground yields an empty dictionary and therefore no fragments.
                return new Dictionary<int, List<Point>>();
            }

            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //Fill Large Holes
            timingStart = DateTime.Now;
            // This step writes the filled pixels into erodedDilatedImageStep2 itself as well as
            // into the returned copy.
            var holesFilledImageStep3 = FillLargeHoles(erodedDilatedImageStep2);
            TestingResults.AddResult("Fill large holes", DateTime.Now - timingStart,
                holesFilledImageStep3.Mat);

            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //Distance Transformation
            timingStart = DateTime.Now;
            // Particle centres become peaks of this map, so touching particles show up as separate
            // peaks joined by a lower neck.
            var distanceTransformedImageStep4 = DistanceTransformation(holesFilledImageStep3);
            TestingResults.AddResult("Distance transform", DateTime.Now - timingStart,
                distanceTransformedImageStep4.Mat);


            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //H-Minima Transformation
            timingStart = DateTime.Now;
            // A 0/255 image with 255 on the cores that will seed the watershed, one connected blob
            // per intended particle.
            var hMinimaTransformedImageStep5 =
                HeightMinimumTransformation(distanceTransformedImageStep4);
            TestingResults.AddResult("Height minimum", DateTime.Now - timingStart,
                hMinimaTransformedImageStep5.Mat);


            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //LabelConfirmedForeground
            timingStart = DateTime.Now;
            // Each core blob gets its own integer label, with 0 for everything else.
            var labeledConnectedComponents5_5 = LabelConfirmedForeground(hMinimaTransformedImageStep5);
            TestingResults.AddResult("Connected components", DateTime.Now - timingStart,
                labeledConnectedComponents5_5.Mat);


            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //Marker Based Watershed Generation
            // 6.1 - CreateMarkedUnknownRegions
            // 6.2 - UpdateMarkersWithBackground
            timingStart = DateTime.Now;
            int backgroundValue;
            // backgroundValue comes back as 1: in the marker image background is 1, each core
            // carries its label plus 101, and foreground pixels outside the cores are 0 so the
            // watershed decides them.
            var markedUnknownImageStep6 = CreateMarkedUnknownRegions(holesFilledImageStep3,
                hMinimaTransformedImageStep5, labeledConnectedComponents5_5, out backgroundValue);
            // A copy is recorded because the watershed that follows overwrites the marker image in
            // place.
            TestingResults.AddResult("Markers", DateTime.Now - timingStart,
                markedUnknownImageStep6.Copy().Mat);


            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //Watershed
            timingStart = DateTime.Now;
            // Returns the same Image instance as markedUnknownImageStep6, now holding final region
            // labels and -1 on the dividing lines.
            var watershedImageStep7 = Watershed(tempBaseImg,
                markedUnknownImageStep6);
            TestingResults.AddResult("Watershed", DateTime.Now - timingStart,
                watershedImageStep7.Copy().Mat);


            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //Minimum Size Filtering
            timingStart = DateTime.Now;
            // Filtering works on a copy because it paints removed regions back to background; this
            // copy is also the image that the missing-region merge later edits.
            var minSizeFilteredWatershedImage = watershedImageStep7.Copy();
            // Only labels above 1 become entries, so background 1 and the -1 lines never do;
            // regions at or below the minimum size are dropped.
            var watershedMarkersDictionary = GeneratePixelValuePointsLookUpWithMinSizeLimit(
                minSizeFilteredWatershedImage, backgroundValue, minimumParticleSizeInPixels);
            TestingResults.AddResult("Watershed minimum size filtered", DateTime.Now - timingStart,
            minSizeFilteredWatershedImage.Copy().Mat);


            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //Find Missing Regions from well split particles
            timingStart = DateTime.Now;
            // Foreground pixels that no kept particle covers: watershed lines, regions removed for
            // size, and anything the watershed assigned to background.
            var filteredMissingPiecesImage = FindMissingRegions(holesFilledImageStep3,
                minSizeFilteredWatershedImage);
            TestingResults.AddResult("Missing Regions", DateTime.Now - timingStart,
                filteredMissingPiecesImage.Mat);


            //Check async operation has been Cancelled 
            cancellationToken.ThrowIfCancellationRequested();
            //Label Missing Regions
            timingStart = DateTime.Now;
            // Each 8-connected missing area gets its own label here, with 0 as background.
            var labeledMissingRegions = LabelMissingRegions(filteredMissingPiecesImage);
            TestingResults.AddResult("Labeled missing regions", DateTime.Now - timingStart,
                labeledMissingRegions.Mat);


            //Remove Small Connected Components
            var missingRegionsDictionary = RemoveSmallConnectedComponents(labeledMissingRegions);


            //Check async operation has been Cancelled
            cancellationToken.ThrowIfCancellationRequested();
            //Merge Missing Regions
            timingStart = DateTime.Now;
            // Edits both watershedMarkersDictionary and minSizeFilteredWatershedImage; the two are
            // kept in step because later merges read labels from the image to find neighbouring
            // particles.
            MergeMissingregions(missingRegionsDictionary, watershedMarkersDictionary,
                minSizeFilteredWatershedImage, backgroundValue);
            TestingResults.AddResult("Merged missing regions", DateTime.Now - timingStart, null);

            return watershedMarkersDictionary;
        }

        /// <summary>
        /// Smooths and sharpens the grey image and then applies the gain: the image is expanded to
        /// three channels for the two filters and reduced back to grey at the end.
        /// </summary>
        private Image<Gray, byte> PreprocessInputImage(Image<Gray, byte> baseImage)
        {
            using (var edgePreserved = new Mat())
            using (var baseImageMat = baseImage.Mat)
            {
                //sigmaS = larger = less loss of colour / detail
                //sigmaR = smaller = less loss of colour / detail
                CvInvoke.EdgePreservingFilter(baseImageMat.ToImage<Bgr, byte>(), edgePreserved,
                    EdgePreservingFilterFlag.RecursFilter, EdgePreserveSigmaS, EdgePreserveSigmaR);

                using (var detailEnhanced = new Mat())
                {
                    //DetailEnhance enhances the edges in an image. The method implements the detail enhancement
                    //algorithm described in [Eduardo SL Gastal: Domain Transform for Edge-Aware Image and Video Processing. ACM Transactions on Graphics 2011]
                    //Recommend sigma_s from [50 - 200] and sigma_r from [0.1 - 0.9]
                    CvInvoke.DetailEnhance(edgePreserved, detailEnhanced, DetailEnhanceSigmaS, DetailEnhanceSigmaR);

                    //Apply Alpha and Beta values
                    using (var scaledAbsoluteShifted = new Mat())
                    {
                        CvInvoke.ConvertScaleAbs(detailEnhanced, scaledAbsoluteShifted, ScaleAbsScale, ScaleAbsShift);
                        // Converting the BGR result back to Gray gives the single-channel image
                        // the rest of the pipeline expects.
                        return scaledAbsoluteShifted.ToImage<Gray, byte>();
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new 0/255 image; the input is not changed.
        /// </summary>
        private Image<Gray, byte> BinaryThresholding(Image<Gray, byte> smoothedImage, int backgroundThreshold)
        {
            var thresholdedImage = new Image<Gray, byte>(smoothedImage.Width, smoothedImage.Height);
            CvInvoke.Threshold(smoothedImage, thresholdedImage, backgroundThreshold, 255d, ThresholdType.Binary);

            return thresholdedImage;
        }

        //STEP2
        private Image<Gray, byte> RemoveNoiseViaErosionAndDilation(Image<Gray, byte> thresholdedImage, int minimumParticleSizeInPixels)
        {
            // Erosion depth follows the minimum particle size but is at least one pass. With size
            // 3 there are 3 erosions and 9 dilations; each cross-kernel erosion peels one
            // 4-connected layer, so a blob keeps a pixel only if it contains a full diamond of
            // radius 3, e.g. a 7×7 square, while a 6×6 square vanishes.
            int ErodeIterations = Math.Max(1, minimumParticleSizeInPixels);
            // Dilating three times as far as eroding lets each surviving core regrow well past its
            // original size, so the AND below can restore its whole original outline; for size 3,
            // foreground more than 9 steps from every core is not restored.
            int DilateIternations = ErodeIterations * 3;

            using (var crossKernel = CvInvoke.GetStructuringElement(ElementShape.Cross, new Size(3, 3), new Point(1, 1)))
            {
                cancellationToken.ThrowIfCancellationRequested();
                using (var erodedImage = thresholdedImage.MorphologyEx(MorphOp.Erode, crossKernel, new Point(-1, -1), ErodeIterations, BorderType.Default, new MCvScalar(0d)))
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    using (var dilatedImage = erodedImage.MorphologyEx(MorphOp.Dilate, crossKernel, new Point(-1, -1), DilateIternations, BorderType.Default, new MCvScalar(0d)))
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        using (var andedImage = new Image<Gray, byte>(thresholdedImage.Width, thresholdedImage.Height))
                        {
                            cancellationToken.ThrowIfCancellationRequested();
                            // ANDing with the thresholded image clips the dilation back to the
                            // original foreground, so the result contains only pixels that were
                            // foreground before.
                            CvInvoke.BitwiseAnd(dilatedImage, thresholdedImage, andedImage);
                            // A copy is returned because andedImage is disposed when the using
                            // block ends.
                            return andedImage.Copy();
                        }
                    }
                }
            }
        }

        //STEP3
        private Image<Gray, byte> FillLargeHoles(Image<Gray, byte> erodedAndDilatedImage)
        {
            // Fills enclosed background holes of 20 pixels or fewer: a flood fill from a
            // background pixel marks everything reachable from it, the inverse leaves only the
            // unreached holes, and those are labelled and measured. Larger holes stay open.
            using (var floodFill = erodedAndDilatedImage.Copy())
            {
                double minVal = 0;
                double maxVal = 0;
                Point minLoc = new Point();
                Point maxLoc = new Point();
                // minLoc is a pixel holding the smallest value; after the early exit for an empty
                // foreground, it is a 0 pixel whenever any background exists, and it seeds the
                // flood fill.
                CvInvoke.MinMaxLoc(floodFill, ref minVal, ref maxVal, ref minLoc, ref maxLoc);


                // With zero tolerances and 4-connectivity, the fill turns only the 0 pixels
                // 4-connected to the seed into 255; enclosed holes stay 0.
                var newVal = new MCvScalar(255);
                var loDiff = new MCvScalar(0);
                var upDiff = new MCvScalar(0);
                var rect = new Rectangle();
                //Performs a flood fill operation.
                CvInvoke.FloodFill(floodFill, null, minLoc, newVal, out rect, loDiff, upDiff, Connectivity.FourConnected, FloodFillType.Default);
                using (var inverted = new Mat())
                {
                    // After inversion, only the 0 pixels the fill did not reach are 255.
                    CvInvoke.BitwiseNot(floodFill, inverted);

                    using (var connectedComponents = new Mat())
                    {
                        CvInvoke.ConnectedComponents(inverted, connectedComponents);
                        using (var labeledImage = connectedComponents.ToImage<Gray, int>())
                        {
                            //Generate lookup table for the labeled regions
                            var segmentations = new
                            {
                                valAndLoc = GeneratePixelValuePointsLookUp(labeledImage,
                                    labeledImage.Width, labeledImage.Height, 0)
                            };
                            // Holes with 20 pixels or fewer are selected: a 20-pixel hole is
                            // filled, a 21-pixel hole is kept.
                            var blobsToRemove = segmentations.valAndLoc.Keys.Where(k => segmentations.valAndLoc[k].Count <=20).ToList();
                            foreach (var k in blobsToRemove)
                            {
                                foreach (var p in segmentations.valAndLoc[k])
                                {
                                    cancellationToken.ThrowIfCancellationRequested();
                                    // Filled pixels are written straight into the caller's image,
                                    // which is then copied for the return value.
                                    erodedAndDilatedImage.Data[p.Y, p.X, 0] = 255;
                                }
                            }
                            return erodedAndDilatedImage.Copy();
                        }
                    }
                }
            }
        }

        //STEP4
        private Image<Gray, byte> DistanceTransformation(Image<Gray, byte> holesFilledImage)
        {

            using (var distanceTransformed64Fc1Mat = new Mat())
            using (var maskKernel = CvInvoke.GetStructuringElement(ElementShape.Ellipse, new Size(3, 3), new Point(1, 1)))
            {
                // Computes the L2 distance from each foreground pixel to the nearest zero pixel
                // with a 5×5 mask; background pixels get 0.
                CvInvoke.DistanceTransform(holesFilledImage, distanceTransformed64Fc1Mat, maskKernel, DistType.L2, 5, DistLabelType.CComp);
                // Converting to 8 bits rounds the distances and clips anything above 255.
                distanceTransformed64Fc1Mat.ConvertTo(distanceTransformed64Fc1Mat, DepthType.Cv8U, 1, 0);

                // MinMax normalisation then maps linearly from the smallest value to 40 and the
                // largest to 100; with distances 0..30, a distance of 15 becomes 40 + 15·60/30 =
                // 70 and background stays at 40.
                var distanceTransformed8UC37Image = distanceTransformed64Fc1Mat.ToImage<Gray, byte>();
                //Normalize values between [40, 100]
                CvInvoke.Normalize(distanceTransformed8UC37Image, distanceTransformed8UC37Image, DistanceTransNormMin, DistanceTransNormMax, NormType.MinMax);

                return distanceTransformed8UC37Image;
            }
        }

        /// <summary>
        /// Turns distance peaks into valleys, fills valleys shallower than ParticleHeightMinimum by
        /// reconstruction, then marks the remaining regional minima as 255.
        /// </summary>
        private Image<Gray, byte> HeightMinimumTransformation(Image<Gray, byte> distanceTransformedImage)
        {
            int imageWidth = distanceTransformedImage.Width;
            int imageHeight = distanceTransformedImage.Height;

            using (var _255ConstantImage = new Image<Gray, byte>(imageWidth, imageHeight, new Gray(255)))
            using (var invertedDistanceImage = new Image<Gray, byte>(imageWidth, imageHeight))
            {
                // 255 − d makes particle centres the deepest points: with the [40, 100] range,
                // centres sit at 155 and background at 215.
                CvInvoke.Subtract(_255ConstantImage, distanceTransformedImage, invertedDistanceImage);
                using (var hminimaTransformedImage =
                           CreateHeightMinimumMap(invertedDistanceImage, ParticleHeightMinimum, imageWidth,
                               imageHeight))
                {
                    using (var hMinimaImage = Regional_Minima(hminimaTransformedImage, imageWidth, imageHeight))
                    {
                        // Regional_Minima gives 1 on minimum plateaus and 0 elsewhere, so
                        // thresholding above 0 yields a 0/255 marker image.
                        return hMinimaImage.ThresholdBinary(new Gray(0), new Gray(255));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the seed f + h and reconstructs it by erosion over f, which raises every valley
        /// floor by up to h; valleys shallower than h merge into their surroundings.
        /// </summary>
        private Image<Gray, byte> CreateHeightMinimumMap(Image<Gray, byte> invertedDistanceImage,
            int particleHeightMinimum, int imageWidth, int imageHeight)
        {
            var seedImage = new Image<Gray, byte>(imageWidth, imageHeight);
            var seedImageData = seedImage.Data;
            var invertedDistanceImageData = invertedDistanceImage.Data;

            // Each (r, c) writes only its own seed pixel, so the nested parallel loops never write
            // the same element.
            Parallel.For(0, imageHeight, (r) =>
            {
                Parallel.For(0, imageWidth, (c) =>
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Sums above 255 wrap modulo 256 rather than saturate, e.g. 250 + 9 = 259
                    // becomes 3. With the distance range used here inverted values reach at most
                    // 215, and 215 + 9 = 224 stays in range.
                    int added = invertedDistanceImageData[r, c, 0] + particleHeightMinimum;
                    seedImageData[r, c, 0] = added <= 255 ? Convert.ToByte(added) : Convert.ToByte(added % 256);
                });
            });


            return ReconstructionByErosion(seedImage, invertedDistanceImage);
        }

        /// <summary>
        /// Reconstruction by erosion: the seed is eroded and then lifted back to at least the mask
        /// by a pixel-wise max, repeated until nothing changes. The seed image itself is updated
        /// and returned.
        /// </summary>
        private Image<Gray, byte> ReconstructionByErosion(Image<Gray, byte> seedImage,
            Image<Gray, byte> originalImage)
        {
            // Upper bound on passes so the loop ends even without convergence; each pass applies
            // two cross-kernel erosions.
            var maxIterations = seedImage.Height * seedImage.Width;
            int iteration = 0;
            using (var crossKernel = CvInvoke.GetStructuringElement(ElementShape.Cross, new Size(3, 3), new Point(1, 1)))
            {
                while (iteration <= maxIterations)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    using (var tempImage = seedImage.Copy())
                    using (var erodedImage = tempImage.MorphologyEx(MorphOp.Erode, crossKernel,
                        new Point(-1, -1), 2, BorderType.Default, new MCvScalar(255.0f)))
                    {
                        // The max keeps the seed from dropping below originalImage, so values can
                        // only fall toward the mask and never under it.
                        CvInvoke.Max(erodedImage, originalImage, seedImage);

                        // Convergence is tested only on even passes, comparing with the seed from
                        // before that pass; this skips an XOR and count on odd passes at the cost
                        // of at most one extra pass.
                        if (iteration % 2 == 0 && AreImagesIdentical(seedImage, tempImage))
                        {
                            break;
                        }
                    }

                    iteration++;
                }
            }

            return seedImage;
        }

        /// <summary>
        /// Two images are equal when their XOR has no non-zero pixel.
        /// </summary>
        private bool AreImagesIdentical(Image<Gray, byte> seedImage, Image<Gray, byte> temp)
        {
            var maskXor = new Mat();
            CvInvoke.BitwiseXor(seedImage, temp, maskXor);
            return CvInvoke.CountNonZero(maskXor) == 0;
        }

        /// <summary>
        /// Reconstructs R + 1 over R and subtracts R: pixels on a regional minimum plateau cannot
        /// be lowered by the reconstruction and come out as 1, every other pixel comes out 0.
        /// </summary>
        private Image<Gray, byte> Regional_Minima(Image<Gray, byte> imgRecons, int imageWidth, int imageHeight)
        {
            using (var temp = CreateHeightMinimumMap(imgRecons, 1, imageWidth, imageHeight))
            {
                var mask = new Mat();
                CvInvoke.Subtract(temp, imgRecons, mask);
                return mask.ToImage<Gray, byte>();
            }
        }

        /// <summary>
        /// Labels each core blob 1..n with 0 as background, giving one watershed seed per blob.
        /// </summary>
        private Image<Gray, int> LabelConfirmedForeground(Image<Gray, byte> hMinimaTransformedImage)
        {
            using (var connectedComponents = new Mat())
            {
                CvInvoke.ConnectedComponents(hMinimaTransformedImage, connectedComponents);
                return connectedComponents.ToImage<Gray, int>();
            }
        }

        /// <summary>
        /// Builds the marker image CvInvoke.Watershed expects: 0 where the watershed must decide, 1
        /// for background, and a distinct larger value for each core.
        /// </summary>
        private Image<Gray, int> CreateMarkedUnknownRegions(
            Image<Gray, byte> holesFilledImage, Image<Gray, byte> hMinimaTransformedImage,
            Image<Gray, Int32> connectedComponentsImage, out int backgroundValue)
        {
            backgroundValue = 1;

            int imageWidth = holesFilledImage.Width;
            int imageHeight = holesFilledImage.Height;
            //2.1 Subtract the Confirmed Foreground (which is the 5_5 image, without the holes filled in) 
            //from the outer boundary image
            using (var unknownRegionsMask = new Mat())
            {
                // Saturating subtraction leaves 255 on foreground that is not a core, which is the
                // undecided band around each core; cores and background both give 0.
                CvInvoke.Subtract(holesFilledImage, hMinimaTransformedImage, unknownRegionsMask);

                //Increment all background values by 1 so that when the labeled image is generated
                //The background will be equal to '1', independent to where the background is in the image
                //Must be done after CvInvoke.ConnectedComponents
                connectedComponentsImage += backgroundValue;

                // After the increment above, background is 1 and core n is n + 1.
                using (var connectedComponentsImageMat = connectedComponentsImage.Mat)
                {
                    var newOutputData = connectedComponentsImageMat.ToImage<Gray, Int32>().Data;

                    using (var unknownRegion = unknownRegionsMask.ToImage<Gray, byte>())
                    {
                        var unknownData = unknownRegion.Data;

                        ParallelForLoopExtensions.RunForLoopFromZeroWith16wayLoopUnrolling(imageWidth * imageHeight,
                            (i) =>
                            {
                                // The loop passes a flat pixel index; with a width of 640, i =
                                // 1285 decodes to row 2, column 5.
                                int row = i / imageWidth;
                                int col = i % imageWidth;

                                //Set the areas of the unknown region to '0'
                                if (unknownData[row, col, 0] > 0)
                                    newOutputData[row, col, 0] = 0;
                                else
                                {
                                    // Cores are raised by a further 100, so core label 3 ends as 3
                                    // + 1 + 100 = 104; background stays 1, and undecided pixels
                                    // were set to 0 above.
                                    if (newOutputData[row, col, 0] > 1)
                                        newOutputData[row, col, 0] += 100;
                                }
                            });
                    }
                    // Wraps the edited data array in a new Image.
                    return new Image<Gray, int>(newOutputData);
                }
            }
        }

        /// <summary>
        /// CvInvoke.Watershed needs an 8-bit three-channel image, so the grey relief is expanded to
        /// BGR; the markers image is overwritten in place with region labels and -1 on lines
        /// between regions, and that same instance is returned.
        /// </summary>
        private Image<Gray, int> Watershed(Image<Gray, byte> smoothedImage, Image<Gray, int> markersImage)
        {
            //This image must be 3-channel image
            using (var baseImageAs8U3 = smoothedImage.Mat)
            {
                using (var convertedBaseImage = baseImageAs8U3.ToImage<Bgr, byte>())
                {
                    CvInvoke.Watershed(convertedBaseImage, markersImage);

                    return markersImage;
                }
            }
        }

        /// <summary>
        /// Returns a 0/255 mask of foreground pixels that no kept particle covers and, as a side
        /// effect, replaces interior -1 watershed lines with 0 in watershedImage.
        /// </summary>
        private Image<Gray, byte> FindMissingRegions(Image<Gray, byte> holesFilledImage, Image<Gray, int> watershedImage)
        {
            int imageWidth = holesFilledImage.Width;
            int imageHeight = holesFilledImage.Height;

            using (var watershedInBinaryMask = new Mat())
            {
                // Thresholding at 1 maps particle labels (above 1) to 255 and background 1, lines
                // -1 and 0 to 0; this mask is taken before the -1 pixels are rewritten below.
                CvInvoke.Threshold(watershedImage.Convert<Gray, float>(), watershedInBinaryMask, 1, 255, ThresholdType.Binary);

                var thresholedWatershedImage = watershedInBinaryMask.ToImage<Gray, byte>();
                var watershedImageData = watershedImage.Data;

                // The one-pixel frame is skipped, so -1 values on the image border remain.
                for (int r = 1; r < imageHeight - 1; r++)
                {
                    for (int c = 1; c < imageWidth - 1; c++)
                    {
                        if (watershedImageData[r, c, 0] == -1)
                        {
                            watershedImageData[r, c, 0] = 0;
                        }
                    }
                }

                //Result missingRegions Image is:
                //1.0 / Filled in Particles (whole particle identified and filled) 
                //- Thresholded Watershed Image (which defines the particle, but has a boundary gap due to watershed algo)
                //the remaining areas are the missing regions
                CvInvoke.Subtract(holesFilledImage, thresholedWatershedImage, thresholedWatershedImage);
                // The subtract wrote into this mask: a foreground pixel on a watershed line gives
                // 255 − 0 = 255, a pixel inside a kept particle 255 − 255 = 0.
                return thresholedWatershedImage;
            }
        }

        /// <summary>
        /// Labels each 8-connected missing area 1..n, with 0 as background.
        /// </summary>
        private Image<Gray, int> LabelMissingRegions(Image<Gray, byte> missingRegionsImage)
        {
            using (var connectedComponentsMat = new Mat())
            {
                CvInvoke.ConnectedComponents(missingRegionsImage, connectedComponentsMat);

                return connectedComponentsMat.ToImage<Gray, int>();
            }
        }

        /// <summary>
        /// Keeps labels above 0 with more than 20 pixels, repaints smaller ones as 0 in the given
        /// image, and returns label → pixels.
        /// </summary>
        private Dictionary<int, List<Point>> RemoveSmallConnectedComponents(Image<Gray, int> labeledMissingRegionsImage)
        {
            return GeneratePixelValuePointsLookUpWithMinSizeLimit(labeledMissingRegionsImage, 0, 
                minimumMissingRegionChunkSizeToMergeInPixels);
        }


        /// <summary>
        /// Turns each dictionary entry into a fragment: its pixels are drawn into a tight local
        /// mask, the outer contour gives the perimeter and bounding box, and that box cuts the
        /// grey-level crop from baseImage. Fragment ids run 0..n−1 in dictionary enumeration order,
        /// not by label.
        /// </summary>
        private IList<IParticleFragment<byte>> CreateParticleFragments(Dictionary<int, List<Point>> markersDictionary, Image<Gray, byte> baseImage, ITile tile)
        {
            var particleFragments = new List<IParticleFragment<byte>>();

            //Create Particle Fragments
            var imgWidth = baseImage.Width;
            var imgHeight = baseImage.Height;

            for (int i = 0; i < markersDictionary.Count; i++)
            {
                var fragmentId = new ParticleFragmentId((uint)i);
                var item = markersDictionary.ElementAt(i);
                var pixels = item.Value;

                // The pixel lists are never empty here, since every lookup list is created with
                // its first point.
                FindMinMaxXandYFromListOfPoints(pixels, out var minx, out var miny, out var maxx, out var maxy);

                //add on 1 pixels to the width
                var boundingRectWidth = maxx - minx + 1;
                // Width and height count both end pixels: x from 10 to 14 gives a width of 5.
                var boundingRectHeight = maxy - miny + 1;

                // These checks throw if the box would reach past the base image.
                if (minx + boundingRectWidth > imgWidth) throw new Exception();
                if (miny + boundingRectHeight > imgHeight) throw new Exception();

                // Shifting by −min puts the box's top-left pixel at (0, 0) of the mask.
                pixels = AdjustPointsByOffset(pixels, -minx, -miny);

                using (var mask = new Image<Gray, byte>(boundingRectWidth, boundingRectHeight))
                {
                    var maskData = mask.Data;
                    foreach (var point in pixels)
                    {
                        maskData[point.Y, point.X, 0] = 255;
                    }

                    using (var vectorOfVectorOfPoint = new VectorOfVectorOfPoint())
                    {
                        CvInvoke.FindContours(mask, vectorOfVectorOfPoint, null, RetrType.External,
                            ChainApproxMethod.ChainApproxNone);

                        // Only the first external contour is used; if the pixels form several
                        // separate pieces, box, perimeter and area describe that one, while the
                        // mask copy still holds any other set pixels inside the box.
                        var boundingRect = CvInvoke.BoundingRectangle(vectorOfVectorOfPoint[0]);
                        mask.ROI = boundingRect;
                        // The contour's box is in mask coordinates, so adding the min offsets
                        // converts it back to tile coordinates.
                        var absoluteBoundingBox = new Rectangle(boundingRect.Left + minx, boundingRect.Top + miny,
                            boundingRect.Width, boundingRect.Height);

                        //Adjust perimeter points for width and height offsets
                        var perimeter = vectorOfVectorOfPoint.ToArrayOfArray().First();
                        var adjustedPerimeter = new Point[perimeter.Length];

                        for (int j = 0; j < perimeter.Length; j++)
                        {
                            adjustedPerimeter[j] = new Point(perimeter[j].X + minx, perimeter[j].Y + miny);
                        }

                        using (var particleMask = mask.Copy())
                        {
                            // With the ROI set, Copy with the mask returns a box-sized crop in
                            // which pixels outside the particle are 0.
                            baseImage.ROI = absoluteBoundingBox;
                            using (var particleBSE = baseImage.Copy(particleMask))
                            {
                                baseImage.ROI =
                                    Rectangle.Empty; //so you dont serialize the image with its ROI settings set

                                // totalPixels counts the set mask pixels in the box, while
                                // greensCount is the polygon area enclosed by a contour through
                                // pixel centres; a solid 5×5 square gives 25 and 16.
                                var totalPixels = CvInvoke.CountNonZero(particleMask);
                                var greensCount = CvInvoke.ContourArea(vectorOfVectorOfPoint[0], false);


                                var particleFragment = BuildParticleFragment(tile, absoluteBoundingBox, fragmentId,
                                    particleMask, particleBSE,
                                    adjustedPerimeter,
                                    totalPixels, greensCount);

                                mask.ROI = Rectangle.Empty;
                                particleFragments.Add(particleFragment);
                            }
                        }
                    }
                }
            }
            return particleFragments;
        }

        /// <summary>
        /// Returns a new list and leaves the input unchanged; (3, 4) with offsets (−2, −1) becomes
        /// (1, 3).
        /// </summary>
        private List<Point> AdjustPointsByOffset(List<Point> points, int xOffset, int yOffset)
        {
            var outputPoints = new List<Point>();
            foreach (var p in points)
                outputPoints.Add(new Point(p.X + xOffset, p.Y + yOffset));

            return outputPoints;
        }

        /// <summary>
        /// Rectangle.Right and Bottom are one past the last pixel, so a box at x 10 with width 5
        /// passes 15 as its right edge to the tile's boundary lookup.
        /// </summary>
        private IParticleFragment<byte> BuildParticleFragment(ITile tile, Rectangle boundingRect, ParticleFragmentId fragmentId, Image<Gray, byte> particleMask, Image<Gray, byte> particleBSE, Point[] perimeter, int pixelCountIncludingInternalPorosity, double greensCount)
        {
            var boundaryReached = tile.CreateNewParticleBoundaryLookup(new Point(boundingRect.Left, boundingRect.Top),
            new Point(boundingRect.Right, boundingRect.Bottom));

            // Mask and crop are passed as their raw Data arrays, together with the perimeter in
            // tile coordinates.
            return _particleFragmentFactory.Create(tile.TileId, fragmentId, boundingRect.Left,
                boundingRect.Top,
                boundingRect.Width, boundingRect.Height, boundaryReached, particleMask.Data,
                particleBSE.Data, perimeter, pixelCountIncludingInternalPorosity, greensCount);
        }

        /// <summary>
        /// Handles missing regions one at a time, so a region merged earlier already belongs to its
        /// particle, in both the dictionary and the image, when later regions look for neighbours.
        /// </summary>
        private void MergeMissingregions(Dictionary<int, List<Point>> missingRegionsMarkerDictionary, Dictionary<int, List<Point>> watershedMarkersDictionary, Image<Gray, int> watershedImage, int watershedImageBackground)
        {
            var missingRegions = GenerateMissingRegions(missingRegionsMarkerDictionary);

            foreach (var missingRegion in missingRegions)
            {
                // Bridges are read from watershedImage, which earlier passes of this loop may
                // already have edited.
                FindAllWatershedBridgesForMissingRegion(missingRegion, watershedImage, watershedImageBackground);

                //=======================================================================================
                //Is the missingReason an island, or does it have watershed bridges to other particles?
                var missingRegionIsAnIsland = !missingRegion.WatershedBridges.Any();
                //=======================================================================================
                if (missingRegionIsAnIsland)
                {
                    // A region with no neighbouring particle becomes a particle of its own.
                    AddMissingRegionToWatershedMarkersLUT(watershedMarkersDictionary, missingRegion,
                        watershedImage.Data);
                    continue;
                }

                // Regions with at least one bridge are given to the particles they reach.
                MergeIntoNeighboringParticles(watershedImage, missingRegion, watershedMarkersDictionary);
            }
        }

        //STEP9
        private List<MissingRegion> GenerateMissingRegions(Dictionary<int, List<Point>> missingRegionsMarkerDictionary)
        {
            // One MissingRegion per remaining label, keeping the label as its id.
            var outputMissingRegions = new List<MissingRegion>();
            foreach (var labelPixelKVP in missingRegionsMarkerDictionary)
            {
                var pixels = labelPixelKVP.Value;
                var missingRegionId = labelPixelKVP.Key;
                outputMissingRegions.Add(CreateMissingRegion(pixels, missingRegionId));
            }
            return outputMissingRegions;
        }

        /// <summary>
        /// Draws the region into a tight local mask to trace its outer contour, then shifts the
        /// contour back to tile coordinates; the body pixels are kept in tile coordinates as given.
        /// </summary>
        private MissingRegion CreateMissingRegion(List<Point> pixels, int missingRegionId)
        {
            FindMinMaxXandYFromListOfPoints(pixels, out var minx, out var miny, out var maxx, out var maxy);

            //add on 1 pixels to the width
            var boundingRectWidth = maxx - minx + 1;
            var boundingRectHeight = maxy - miny + 1;

            var pixelsAdjusted = AdjustPointsByOffset(pixels, -minx, -miny);

            using (var missingPieceMarker = new Image<Gray, byte>(boundingRectWidth, boundingRectHeight))
            {
                // Body pixels are distinct, so the parallel writes never touch the same element.
                Parallel.ForEach(pixelsAdjusted, (px) =>
               {
                   missingPieceMarker.Data[px.Y, px.X, 0] = 255;
               });

                using (var vectorOfVectorOfPoint = new VectorOfVectorOfPoint())
                {
                    CvInvoke.FindContours(missingPieceMarker, vectorOfVectorOfPoint, null, RetrType.External,
                        ChainApproxMethod.ChainApproxNone);
                    // Only the first external contour becomes the perimeter.
                    var adjustedVectorOfVectorOfPoint = vectorOfVectorOfPoint.ToArrayOfArray()[0].ToList();
                    adjustedVectorOfVectorOfPoint = AdjustPointsByOffset(adjustedVectorOfVectorOfPoint, minx, miny);

                    return new MissingRegion(adjustedVectorOfVectorOfPoint, missingRegionId, pixels);
                }
            }
        }

        /// <summary>
        /// Minima start at int.MaxValue and maxima at 0, which is enough since pixel coordinates
        /// are never negative; (3, 7) and (5, 2) give minx 3, miny 2, maxx 5, maxy 7.
        /// </summary>
        private void FindMinMaxXandYFromListOfPoints(List<Point> points, out int minx, out int miny, out int maxx, out int maxy)
        {
            minx = int.MaxValue;
            miny = int.MaxValue;
            maxx = 0;
            maxy = 0;

            foreach (var point in points)
            {
                if (point.X > maxx)
                    maxx = point.X;
                if (point.X < minx)
                    minx = point.X;
                if (point.Y > maxy)
                    maxy = point.Y;
                if (point.Y < miny)
                    miny = point.Y;
            }
        }

        /// <summary>
        /// For each perimeter pixel, looks exactly two pixels out along the axes and diagonals,
        /// skips points of the region itself, and records a bridge for each point carrying a
        /// particle label; GetConnectingPoint later fills the pixel halfway between.
        /// </summary>
        private void FindAllWatershedBridgesForMissingRegion(MissingRegion missingRegion, Image<Gray, int> watershedImage, int watershedImageBackground)
        {
            var imageWidth = watershedImage.Width;
            var imageHeight = watershedImage.Height;
            var watershedImageData = watershedImage.Data;

            foreach (var missingRegionPerimeterPixel in missingRegion.Perimeter)
            {
                var neighbors = Generate8NeighboringPointsToCheck(missingRegionPerimeterPixel, imageWidth, imageHeight, 1);
                //These are the pixels forming the boundary of the missing region, so dont flag them as bridging pixels
                neighbors.RemoveAll(missingRegion.BodyPixels.Contains);

                CreateWatershedMarkerBridges(missingRegionPerimeterPixel, missingRegion, neighbors,
                    watershedImageData, watershedImageBackground);
            }
        }

        private void CreateWatershedMarkerBridges(Point currenMissingRegionPerimeterPoint,
            MissingRegion missingRegion, List<Point> missingRegionNeighborPoints, int[,,] watershedImageData,
            int watershedBackgroundValue)
        {
            foreach (var missingRegionNeighboringPoint in missingRegionNeighborPoints)
            {
                var watershedLabel = watershedImageData[missingRegionNeighboringPoint.Y, missingRegionNeighboringPoint.X, 0];
                // Only labels above background count, so background 1, lines -1 and 0 never form
                // bridges; bridges are grouped by the particle label they reach.
                if (watershedLabel > watershedBackgroundValue)
                {
                    var newBridge = new WatershedMarkerBridge(currenMissingRegionPerimeterPoint,
                        missingRegionNeighboringPoint);
                    if (missingRegion.WatershedBridges.ContainsKey(watershedLabel))
                        missingRegion.WatershedBridges[watershedLabel].Add(newBridge);
                    else
                        missingRegion.WatershedBridges[watershedLabel] = new List<WatershedMarkerBridge>() { newBridge };
                }
            }
        }

        /// <summary>
        /// A region touching one particle is merged whole; one touching several is divided among
        /// them by nearest-neighbour classification and merged chunk by chunk.
        /// </summary>
        private void MergeIntoNeighboringParticles(Image<Gray, int> watershedImage, MissingRegion missingRegion,
            Dictionary<int, List<Point>> watershedMarkersDictionary)
        {
            if (missingRegion.WatershedBridges.Count == 1)
            {
                var mergeIntoNeighborParticleLabel = missingRegion.WatershedBridges.First().Key;
                MergeMissingRegionToNeighborParticle(watershedImage.Data, watershedMarkersDictionary, mergeIntoNeighborParticleLabel, missingRegion);
                return;
            }

            var neighborParticlesAndTheirPixelsDictionary = new Dictionary<int, List<Point>>();
            foreach (var watershedLabel in missingRegion.WatershedBridges.Keys)
            {
                // Relies on every particle label in the image also being a key of the dictionary.
                var watershedLabelPoints = watershedMarkersDictionary[watershedLabel];
                neighborParticlesAndTheirPixelsDictionary.Add(watershedLabel, watershedLabelPoints);
            }

            //Now work out how the missing region gets split up
            var missingRegionChunkDictionary =
                CalculateHowMissingRegionGetsSplit(missingRegion, neighborParticlesAndTheirPixelsDictionary);

            //Finally, merge the missingRegionChunkDictionary pixels into the watershedMarkerDictionary
            MergeMissingRegionChunks(missingRegionChunkDictionary, watershedImage.Width, watershedImage.Height,
                missingRegion, watershedMarkersDictionary, watershedImage.Data);
        }

        /// <summary>
        /// Adds the points (the whole region, or only missingRegionSubset when given) to the
        /// particle's list and paints them with its label; then, for each bridge to that particle
        /// whose perimeter pixel is among them, it also adds and paints the bridge's midpoint so
        /// the merged pixels join the particle.
        /// </summary>
        private void MergeMissingRegionToNeighborParticle(int[,,] watershedImageData,
            Dictionary<int, List<Point>> watershedMarkersDictionary, int watershedParticleLabel,
            MissingRegion missingRegion, List<Point>missingRegionSubset=null)
        {
            var listOfMissingRegionPointsToBeMerged = missingRegion.BodyPixels;
            if (missingRegionSubset != null)
            {
                listOfMissingRegionPointsToBeMerged = missingRegionSubset;
            }
            //Update watershedMarkersDictionary Dictionary with the new points
            watershedMarkersDictionary[watershedParticleLabel].AddRange(listOfMissingRegionPointsToBeMerged);

            listOfMissingRegionPointsToBeMerged.ForEach(p =>
            watershedImageData[p.Y, p.X, 0] = watershedParticleLabel);

            //Now re-add the missing region to the image
            foreach (var bridge in missingRegion.WatershedBridges[watershedParticleLabel])
            {
                // A midpoint can already be in the list or be added again by another bridge;
                // repeats only paint the same mask pixel again when fragments are built.
                if (listOfMissingRegionPointsToBeMerged.Contains(bridge.MissingRegionPerimeterPixel))
                {
                    //Create points to connect particle to missing region
                    var point = bridge.GetConnectingPoint();
                    //to the watershedMarkersDictionary - so the Emgu Cv meausures include this point
                    watershedMarkersDictionary[watershedParticleLabel].Add(point);
                    //to the image itself
                    watershedImageData[point.Y, point.X, 0] = watershedParticleLabel;
                }
            }
        }

        /// <summary>
        /// Trains a classifier on the coordinates of every pixel of every neighbouring particle,
        /// labelled with that particle's index, asks it about each body pixel, and groups the body
        /// pixels by the original label they are assigned.
        /// </summary>
        private Dictionary<int, List<Point>> CalculateHowMissingRegionGetsSplit(MissingRegion missingRegion, Dictionary<int, List<Point>> neighborParticlesList)
        {
            //This LUT is required because the VectorMachine uses 0-based indexing for particle labels
            var zeroBasedToWaterhedParticleLabelLUT = new Dictionary<int, int>();
            var originaltoZeroBasedParticleLabelLUT = new Dictionary<int, int>();

            var index = 0;
            foreach (var kvp in neighborParticlesList)
            {
                // Indices follow the dictionary's enumeration order: neighbours 104 and 107 give 0
                // ↔ 104 and 1 ↔ 107.
                zeroBasedToWaterhedParticleLabelLUT.Add(index, kvp.Key);
                originaltoZeroBasedParticleLabelLUT.Add(kvp.Key, index);
                index++;
            }

            GenerateTrainingInputs(neighborParticlesList, originaltoZeroBasedParticleLabelLUT, out var inputs,
                out var outputs);

            //Train KNearest Neighbours Classifier
            var knn = new KNearestNeighbors(k: numberOfNeighborParticlesToSplitMissingRegionsTo);
            // Training uses every pixel of each neighbour, so the cost grows with the size of the
            // neighbouring particles, not just with the region.
            knn.Learn(inputs, outputs);

            //Use the classifier to map the missting piece regions, to the existing particles
            var missigRegionInputs = Array.ConvertAll(missingRegion.BodyPixels.ToArray(), p => new double[] { p.X, p.Y });
            // Each pixel goes to the particle most represented among its three nearest training
            // pixels; if those are two of 107's and one of 104's, it maps to index 1 and so to
            // 107.
            var predictedClassificationOfPixels = knn.Decide(missigRegionInputs);

            var missingRegionChunkDictionary = new Dictionary<int, List<Point>>();

            for (int i = 0; i < missingRegion.BodyPixels.Count; i++)
            {
                var missingRegionBodyPixel = missingRegion.BodyPixels[i];
                var missingRegionClassifiedLabel = predictedClassificationOfPixels[i];
                var originalSegmentedLabel = zeroBasedToWaterhedParticleLabelLUT[missingRegionClassifiedLabel];

                if (missingRegionChunkDictionary.ContainsKey(originalSegmentedLabel))
                    missingRegionChunkDictionary[originalSegmentedLabel].Add(missingRegionBodyPixel);
                else
                    missingRegionChunkDictionary.Add(originalSegmentedLabel,
                        new List<Point>() { missingRegionBodyPixel });
            }

            return missingRegionChunkDictionary;
        }

        /// <summary>
        /// Flattens the neighbours into parallel arrays: inputs[j] is {x, y} of a pixel and
        /// outputs[j] the zero-based index of its particle.
        /// </summary>
        private void GenerateTrainingInputs(Dictionary<int, List<Point>> neighborParticlesList,
            Dictionary<int, int> originaltoZeroBasedParticleLabelLUT, out double[][] inputs, out int[] outputs)
        {

            var listOfInputs = new List<Point>();
            var listOfOutputs = new List<int>();

            foreach (var kvp in neighborParticlesList)
            {
                var particleLabel = kvp.Key;
                var pixels = kvp.Value;

                listOfInputs.AddRange(pixels);
                var numberOfOutputsToAdd = Enumerable.Repeat(originaltoZeroBasedParticleLabelLUT[particleLabel], pixels.Count);
                listOfOutputs.AddRange(numberOfOutputsToAdd);
            }

            inputs = Array.ConvertAll(listOfInputs.ToArray(), (p) => new double[] { p.X, p.Y });
            outputs = listOfOutputs.ToArray();
        }

        /// <summary>
        /// A chunk that forms one connected piece is merged whole. A chunk in several pieces is
        /// split: pieces of 20 pixels or fewer are dropped, and each other piece is merged only if
        /// its outline touches the particle's outline; dropped and non-touching pieces go to no
        /// particle.
        /// </summary>
        private void MergeMissingRegionChunks(Dictionary<int, List<Point>> missingRegionChunks, int imageWidth, int imageHeight, MissingRegion missingRegion, Dictionary<int, List<Point>> watershedMarkersDictionary, int[,,] watershedImageData)
        {
            foreach (var missingRegionChunk in missingRegionChunks)
            {
                var particleLabel = missingRegionChunk.Key;
                var missingRegionPoints = missingRegionChunk.Value;

                //1) Work out if the missingRegionPoints makes a further island, when added to the existing particle
                using (var pixelsToBeMergedImage = new Image<Gray, byte>(imageWidth, imageHeight))
                using (var consumingParticleImage = new Image<Gray, byte>(imageWidth, imageHeight))
                {
                    //Use connected components to work out if the missingRegionPoints to be added to the new particle 
                    //will form a new island, or all be part of the same object
                    var connectedComponentsMat = new Mat();
                    // Both scratch images are tile-sized so points can be drawn at their tile
                    // coordinates.
                    missingRegionPoints.ForEach(point => pixelsToBeMergedImage.Data[point.Y, point.X, 0] = 255);
                    watershedMarkersDictionary[particleLabel].ForEach(point => consumingParticleImage.Data[point.Y, point.X, 0] = 255);

                    // Eight-connectivity is used, so pixels touching only diagonally still count
                    // as one piece.
                    var objectCount = CvInvoke.ConnectedComponents(pixelsToBeMergedImage, connectedComponentsMat,
                        LineType.EightConnected);
                    //EmguCV reports the background as a 'connected component' because of the numbering system
                    //So if the result < 3, the pixels to be merged form a single object
                    if (objectCount < 3)
                    {
                        MergeMissingRegionToNeighborParticle(watershedImageData, watershedMarkersDictionary, particleLabel, missingRegion, missingRegionPoints);
                        continue;
                    }

                    var labeledMissingRegionImage = connectedComponentsMat.ToImage<Gray, Int32>();
                    // Reuses the missing-region size filter, so a piece must have more than 20
                    // pixels.
                    var componentsDictionary = RemoveSmallConnectedComponents(labeledMissingRegionImage);

                    using (var consumingParticleContourResult = new VectorOfVectorOfPoint())
                    {
                        // Only the first external contour of the receiving particle is tested
                        // below.
                        CvInvoke.FindContours(consumingParticleImage, consumingParticleContourResult, null, RetrType.External, ChainApproxMethod.ChainApproxNone);

                        foreach (var kvp in componentsDictionary)
                        {
                            using (var isConnectedImage = new Image<Gray, byte>(imageWidth, imageHeight))
                            {
                                //Find Contours works with Binary Images, Labeled ones result in nothing, so here is the workaround
                                kvp.Value.ForEach(p => isConnectedImage.Data[p.Y, p.X, 0] = 255);

                                using (var isConnectedResult = new VectorOfVectorOfPoint())
                                {
                                    CvInvoke.FindContours(isConnectedImage, isConnectedResult, null, RetrType.External, ChainApproxMethod.ChainApproxNone);

                                    // Merging a piece also adds the midpoints of any bridges whose
                                    // perimeter pixel lies in that piece.
                                    if (isConnectedResult.Size > 0 && consumingParticleContourResult.Size > 0 &&
                                        AreTwoShapesTouching(isConnectedResult[0], consumingParticleContourResult[0], imageWidth, imageHeight))
                                    {
                                        //Merge in Missing Regions (kvp.Value)
                                        MergeMissingRegionToNeighborParticle(watershedImageData, watershedMarkersDictionary, particleLabel, missingRegion, kvp.Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects the pixels just outside contour1 (the eight neighbours of each contour point
        /// that are neither inside nor on it) and reports touching when any of them is inside or on
        /// contour2. Shapes therefore touch when they overlap or are adjacent, diagonally included.
        /// </summary>
        private bool AreTwoShapesTouching(VectorOfPoint contour1, VectorOfPoint contour2, int boundaryWidth,
            int boundaryHeight)
        {
            var contour1Neighbors = new List<Point>();
            foreach (var contourPoint in contour1.ToArray())
            {
                var pixelNeighbors = Generate8NeighboringPointsToCheck(contourPoint, boundaryWidth, boundaryHeight);

                //Remove points that are contained within the first contour
                pixelNeighbors.RemoveAll(p =>
                {
                    // With measureDist false the test returns +1 inside, 0 on the edge and −1
                    // outside, so >= 0 means inside or on.
                    var testDistance =
                        CvInvoke.PointPolygonTest(contour1, new Point(p.X, p.Y), false);
                    if (testDistance >= 0)
                        return true;
                    return false;
                });

                contour1Neighbors.AddRange(pixelNeighbors);
            }

            //Check to see if any neighbor lies within the second contour
            foreach (var neighborContourPoint in contour1Neighbors)
            {
                var particleTestResult =
                    CvInvoke.PointPolygonTest(contour2, new Point(neighborContourPoint.X, neighborContourPoint.Y), false);
                if (particleTestResult >= 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gives an isolated region a label one above the current maximum key, or 0 when the
        /// dictionary is empty; with keys 102 and 105 it becomes 106.
        /// </summary>
        private void AddMissingRegionToWatershedMarkersLUT(Dictionary<int, List<Point>> watershedMarkersDictionary,
            MissingRegion missingRegion, int[,,] watershedImageData)
        {
            int missingRegionLabel = 0;
            if (watershedMarkersDictionary.Any())
            {
                var maxLabel = watershedMarkersDictionary.Keys.Max();
                missingRegionLabel = maxLabel + 1;
            }


            // The region's own BodyPixels list is stored as the particle's list, not a copy.
            watershedMarkersDictionary.Add(missingRegionLabel, missingRegion.BodyPixels);

            //Additional step - since the missing regions are islands, we have to add it back into the 
            //watershed image manually
            missingRegion.BodyPixels.ForEach(p =>
            watershedImageData[p.Y, p.X, 0] = missingRegionLabel);
        }

        /// <summary>
        /// Returns the eight points at distance 1 + extraNeighborOffset along the axes and
        /// diagonals, dropping those outside the image. With distance 1 these are the ordinary
        /// eight neighbours; with 2 they are eight points of the ring two pixels out, not all
        /// sixteen. For (0, 5) in a 10-wide image at distance 1, the three left-hand points are
        /// dropped and five remain.
        /// </summary>
        private List<Point> Generate8NeighboringPointsToCheck(Point perimeterPixel, int boundaryWidth, int boundaryHeight, int extraNeighborOffset = 0)
        {
            extraNeighborOffset = 1 + extraNeighborOffset;
            var left = new Point(perimeterPixel.X - extraNeighborOffset, perimeterPixel.Y);
            var up = new Point(perimeterPixel.X, perimeterPixel.Y - extraNeighborOffset);
            var right = new Point(perimeterPixel.X + extraNeighborOffset, perimeterPixel.Y);
            var down = new Point(perimeterPixel.X, perimeterPixel.Y + extraNeighborOffset);
            var upperleft = new Point(perimeterPixel.X - extraNeighborOffset, perimeterPixel.Y - extraNeighborOffset);
            var upperRight = new Point(perimeterPixel.X + extraNeighborOffset, perimeterPixel.Y - extraNeighborOffset);
            var lowerLeft = new Point(perimeterPixel.X - extraNeighborOffset, perimeterPixel.Y + extraNeighborOffset);
            var lowerRight = new Point(perimeterPixel.X + extraNeighborOffset, perimeterPixel.Y + extraNeighborOffset);
            var neighbors = new List<Point> { down, left, right, up, upperleft, upperRight, lowerLeft, lowerRight };
            neighbors.RemoveAll(p =>
            {
                if (p.X < 0 || p.X >= boundaryWidth || p.Y < 0 || p.Y >= boundaryHeight) return true;

                return false;
            });
            return neighbors;
        }

        //Generate a lookup table 
        private Dictionary<int, List<Point>> GeneratePixelValuePointsLookUpWithMinSizeLimit(Image<Gray, Int32> image, int backgroundValue, int minimumParticleSizeInPixels)
        {
            // Builds the lookup of labels above backgroundValue, then removes labels with at most
            // minimumParticleSizeInPixels points and repaints their pixels as background in the
            // given image. With a limit of 3, a 3-pixel region is removed and a 4-pixel one kept.
            var segmentations = new
            {
                valAndLoc = GeneratePixelValuePointsLookUp(image, image.Width, image.Height, backgroundValue)
            };

            //Remove those sections which have segments smaller than  n pixels
            var blobsToRemove = segmentations.valAndLoc.Keys.Where(k => segmentations.valAndLoc[k].Count <= minimumParticleSizeInPixels).ToList();
            // The keys are gathered into a list first, because removing from a dictionary while
            // enumerating it would throw.
            foreach (var k in blobsToRemove)
            {
                cancellationToken.ThrowIfCancellationRequested();
                segmentations.valAndLoc[k].ForEach(p => image.Data[p.Y, p.X, 0] = backgroundValue);
                segmentations.valAndLoc.Remove(k);
            }
            return segmentations.valAndLoc;
        }

        //Generate a lookup table 
        private Dictionary<int, List<Point>> GeneratePixelValuePointsLookUp(Image<Gray, Int32> image, int imageWidth, int imageHeight,
            int backgroundValue)
        {
            // Scans row by row and groups the coordinates of every pixel whose value is strictly
            // above backgroundValue under that value; points use X = column and Y = row, and
            // within a label they appear in row-major order.
            var pixelValueAndPointsMap = new Dictionary<int, List<Point>>();
            //let's iterate through the markers Mat which should contain all the regions
            //Generate a list of pixelValues, and their corresponding polygon
            var label = 0;
            for (int r = 0; r < imageHeight; r++)
            {
                for (int i = 0; i < imageWidth; i++)
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    label = image.Data[r, i, 0];
                    if (label > backgroundValue)
                    {
                        if (!pixelValueAndPointsMap.ContainsKey(label))
                        {
                            pixelValueAndPointsMap.Add(label, new List<Point>() { new Point(i, r) });
                        }
                        else
                        {
                            pixelValueAndPointsMap[label].Add(new Point(i, r));
                        }
                    }
                }
            }

            return pixelValueAndPointsMap;
        }

        /// <summary>
        /// One missing region in tile coordinates: its outer contour points, all of its pixels, and
        /// the bridges to neighbouring particles keyed by their label.
        /// </summary>
        private class MissingRegion
        {
            public MissingRegion(List<Point> perimeter, int id, List<Point> bodyPixels)
            {
                Perimeter = perimeter;
                Id = id;
                BodyPixels = bodyPixels;
            }
            public int Id { get; }
            public List<Point> Perimeter { get; }
            public List<Point> BodyPixels { get; }
            /// <summary>
            /// Filled by CreateWatershedMarkerBridges; empty means the region is an island.
            /// </summary>
            public Dictionary<int, List<WatershedMarkerBridge>> WatershedBridges = new Dictionary<int, List<WatershedMarkerBridge>>();
        }

        /// <summary>
        /// Pairs a region perimeter pixel with a labelled particle pixel two steps away.
        /// </summary>
        private class WatershedMarkerBridge
        {
            public Point MissingRegionPerimeterPixel { get; }
            public Point WatershedMarkerPixel { get; }

            public WatershedMarkerBridge(Point missingRegionPerimeterPixel, Point watershedMarkerPixel)
            {
                MissingRegionPerimeterPixel = missingRegionPerimeterPixel;
                WatershedMarkerPixel = watershedMarkerPixel;
            }

            /// <summary>
            /// Integer midpoint, which for points two apart along an axis or diagonal is the pixel
            /// between them: (10, 10) and (12, 10) give (11, 10), (8, 8) and (10, 10) give (9, 9).
            /// </summary>
            public Point GetConnectingPoint()
            {
                var x = (MissingRegionPerimeterPixel.X + WatershedMarkerPixel.X) / 2;
                var y = (MissingRegionPerimeterPixel.Y + WatershedMarkerPixel.Y) / 2;
                return new Point(x, y);
            }
        }

        /// <summary>
        /// Guards Dispose so TestingResults is disposed at most once.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Set by the public FindParticleFragments and read by every step; before the first call it
        /// is the default token, which is never cancelled.
        /// </summary>
        private System.Threading.CancellationToken cancellationToken;

        /// <summary>
        /// Disposes the testing results once and suppresses finalisation; later calls do nothing.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                OnDispose(true);
                disposed = true;

                // Use SupressFinalize in case a subclass
                // of this type implements a finalizer.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Only the disposing path releases TestingResults; the finaliser path releases nothing,
        /// keeping managed cleanup out of finalisation as the usual dispose pattern does.
        /// </summary>
        protected virtual void OnDispose(bool disposing)
        {
            if (disposing)
            {
                TestingResults.Dispose();
            }
        }

        /// <summary>
        /// Runs only if Dispose was not called, and calls OnDispose(false), which releases nothing.
        /// </summary>
        ~ParticlesSplitterNew()
        {
            OnDispose(false);
        }
    }
}
