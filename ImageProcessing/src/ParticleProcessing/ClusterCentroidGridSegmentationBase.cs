/*
 * Splits one particle's backscattered-electron images into grains. First the particle mask loses
 * its dark voids, and the images are blended with their histogram-equalised form, then optionally
 * median-blurred or non-local-means denoised. Every masked pixel then becomes one feature row of
 * scaled intensities plus optional micron coordinates. A subclass clusters those rows into a
 * labelled image; stray label pixels are then tidied, similar labels are merged by mean BSE, and
 * each 4-connected run of one label is flood-filled into a GrainRegion. Label 0 means background
 * throughout. Tiny grains are erased, and an optional grid turns still-unlabelled mask pixels into
 * extra grains.
 */
namespace ImageProcessing.ParticleProcessing
{
    using ClassifiedResult.Interface.Particles;
    using Emgu.CV;
    using Emgu.CV.CvEnum;
    using Emgu.CV.Structure;
    using Emgu.CV.Util;
    using Rendario.Applications.SelveLix.BasicTypes.Classification;
    using Rendario.Applications.SelveLix.Report.Types;
    using Rendario.Applications.SelveLix.Utils;
    using ImageProcessing.SampleSegmentation;
    using Welteren.Utils.Common.Collections;
    using Welteren.Utils.Common.Disposable;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Derived types supply the clustering step and may override FindAllPossibleGrains or
    /// ReassembleLabelledImageIntoGrains; the options copied in at construction fix how every later
    /// call smooths the images and builds feature rows.
    /// </summary>
    public abstract class ClusterCentroidGridSegmentationBase : IGrainSegmentationHelper
    {
        /// <summary>
        /// Bundle of physical sizes filled by ComputeGrainArea and passed straight into the
        /// GrainRegion constructor.
        /// </summary>
        private struct GrainArea
        {
            public AreaMicronsSquared Area;

            public LengthMicrons Width;

            public LengthMicrons Height;
        }

        protected readonly static ConcurrentDictionary<int, Gray> _grayIntensityCache = new ConcurrentDictionary<int, Gray>();

        /// <summary>
        /// Label value 0 marks pixels that belong to no grain; flood searches, tiny-grain erasure
        /// and the missing-pixel image all use it as the unlabelled value.
        /// </summary>
        protected static readonly Gray Background = new Gray(0.0);

        /// <summary>
        /// Value 255 marks unclaimed mask pixels in the fallback labelled image and is the label
        /// searched for there.
        /// </summary>
        protected static readonly Gray Foreground = new Gray(255.0);

        /// <summary>
        /// Cluster labels start at 1 because 0 is reserved for Background, matching the +1 shift in
        /// Reconstruct2DLabelledImageFromClusters.
        /// </summary>
        protected const int MinimumClusterIndexUsed = 1;

        /// <summary>
        /// Default multiplier for every intensity in a feature row; it sets how large intensity
        /// differences are next to the micron coordinates in the same row.
        /// </summary>
        private const double DefaultIntensityScale = 6.0;

        private static readonly MCvScalar FloodFillNewValue = new MCvScalar(255.0);

        /// <summary>
        /// Zero lower and upper differences make a flood fill take only 4-connected pixels with
        /// exactly the seed's label, so one grain never spans two labels; 255 is the value the fill
        /// writes into its mask.
        /// </summary>
        private static readonly MCvScalar FloodFillToDiff = new MCvScalar(0.0);

        private static readonly MCvScalar FloodFillUpDiff = new MCvScalar(0.0);

        /// <summary>
        /// Non-local-means denoising starts disabled; the constructor replaces this through the
        /// validating setter.
        /// </summary>
        private GrainSegmentationSettings.NonLocalMeansParameters _nlmParameters = new GrainSegmentationSettings.NonLocalMeansParameters()
        {
            Enabled = false
        };

        public abstract string Description { get; }

        protected abstract KmeansLabelledImage ClusterSmoothedImageIntoLabelledImage(
            Size imageSize,
            Matrix<float> smoothedImage32,
            Point[] originalPixelLocations,
            MicronsPerPixel imageResolution,
            Task<bool> forceSingleClusterTask,
            out List<int> clusterIndicesFound);

        public GrainSegmentationSettings.NonLocalMeansParameters NonLocalMeansBeforeSegmentation
        {
            get
            {
                return _nlmParameters;
            }
            // Null falls back to a disabled parameter set. An enabled set needs positive H and
            // positive odd window sizes, otherwise ArgumentOutOfRangeException is thrown before
            // anything is stored. A disabled set is stored unchecked, so Enabled false with
            // TemplateWindowSize 4 is accepted.
            set
            {
                if (value == null)
                {
                    _nlmParameters = new GrainSegmentationSettings.NonLocalMeansParameters()
                    {
                        Enabled = false
                    };
                    return;
                }
                if (value.Enabled)
                {
                    if (value.H <= 0)
                    {
                        throw new ArgumentOutOfRangeException(nameof(value.H), "H must be positive");
                    }
                    if (value.TemplateWindowSize <= 0)
                    {
                        throw new ArgumentOutOfRangeException(nameof(value.TemplateWindowSize), "Must be positive");
                    }
                    if (value.SearchWindowSize <= 0)
                    {
                        throw new ArgumentOutOfRangeException(nameof(value.SearchWindowSize), "Must be positive");
                    }
                    if (value.TemplateWindowSize % 2 == 0)
                    {
                        throw new ArgumentOutOfRangeException(nameof(value.TemplateWindowSize), "Must be odd");
                    }
                    if (value.SearchWindowSize % 2 == 0)
                    {
                        throw new ArgumentOutOfRangeException(nameof(value.SearchWindowSize), "Must be odd");
                    }
                }
                _nlmParameters = value;
            }
        }

        /// <summary>
        /// Always true; smoothing and grain extraction spread their work across threads and gather
        /// results in concurrent collections.
        /// </summary>
        public bool SupportsParallelImplementation
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// When true, smoothing adds a median blur whose kernel size is derived from the minimum
        /// feature width.
        /// </summary>
        public bool ApplyMedianBlurToImageBeforeSegmentation { get; set; } = true;


        /// <summary>
        /// When true, each feature row also holds the pixel's x and y in microns, letting the
        /// clustering take spatial closeness into account.
        /// </summary>
        public bool UsePixelCoordinates { get; set; } = true;


        /// <summary>
        /// Multiplies every 8-bit intensity placed in the feature rows; with the default 6, a pixel
        /// value of 100 becomes 600.
        /// </summary>
        public double ImageIntensityScalePerAtomicNumberPerMicron { get; set; } = DefaultIntensityScale;

        /// <summary>
        /// Copies four advanced options; the NLM parameters go through the property setter, so
        /// invalid enabled values make construction throw.
        /// </summary>
        protected ClusterCentroidGridSegmentationBase(GrainSegmentationSettings grainSegmentationSettings)
        {
            NonLocalMeansBeforeSegmentation = grainSegmentationSettings.AdvancedSettings.NonLocalMeansParameters;
            ImageIntensityScalePerAtomicNumberPerMicron = grainSegmentationSettings.AdvancedSettings.ImageIntensityScalePerAtomicNumberPerMicron;
            ApplyMedianBlurToImageBeforeSegmentation = grainSegmentationSettings.AdvancedSettings.ApplyMedianBlurToImageBeforeSegmentation;
            UsePixelCoordinates = grainSegmentationSettings.AdvancedSettings.UsePixelCoordinates;
        }

        /// <summary>
        /// Starts the short-axis test as a background task and passes the task itself, not its
        /// result, down to the clustering step, so the test can overlap image preparation. A null
        /// grain list is turned into an empty array before returning.
        /// </summary>
        public IList<GrainRegion> FindSimpleGrains
        (
            IList<Bitmap> bseTile,
            LengthMicrons minimumFeatureWidthMicrons,
            MicronsPerPixel imageResolution,
            LengthMicrons desiredFallbackGridModePointSpacing,
            IParticleFragment<byte> particleMask,
            IGrainSegmentationHelper.BackgroundBseThresholdChannel backgroundBseThreshold,
            bool mergeGrains = false
        )
        {
            var particleShortAxisIsSmallerThanMinimumSize = IsParticleShortAxisSmallerThanMinimumSize(particleMask, minimumFeatureWidthMicrons, imageResolution);
            IList<GrainRegion> allGrains = FindAllPossibleGrains(
                                    bseTile,
                                    particleMask,
                                    imageResolution,
                                    minimumFeatureWidthMicrons,
                                    desiredFallbackGridModePointSpacing,
                                    particleShortAxisIsSmallerThanMinimumSize,
                                    backgroundBseThreshold);
            return allGrains ?? new GrainRegion[] { };
        }

        /// <summary>
        /// Kernel size is half the minimum feature width, bumped to the next odd number because
        /// median blur needs an odd aperture: width 10 gives 5, width 12 gives 6 then 7, width 1
        /// gives 0 then 1. Each channel is smoothed on its own thread into a new collection of the
        /// same shape, which the caller disposes.
        /// </summary>
        private ImageCollection<Gray, byte> ComputeSmoothedImageToReduceNoise
        (
            ImageCollection<Gray, byte> sourceImage,
            int minFeaturePixelWidth,
            Image<Gray, byte> mask
        )
        {
            var medianKernelSize = minFeaturePixelWidth / 2; // Less than min feature width, but larger than noise variations
            if (medianKernelSize % 2 == 0)
            {
                medianKernelSize++; // Must be odd
            }
            var destinationSmoothedImage = sourceImage.CreateEmptyCopy();
            Parallel.For(0, destinationSmoothedImage.Images.Count, imageIndex =>
            {
                var src = sourceImage.Images[imageIndex];
                var dst = destinationSmoothedImage.Images[imageIndex];
                ComputeSingleSmoothedImageToReduceNoise(src, dst, mask, medianKernelSize);
            });

            return destinationSmoothedImage;
        }

        /// <summary>
        /// Produces one smoothed, masked channel in dst. The blended image then takes one of four
        /// routes. With median only, the blur writes straight into dst; with median and NLM, the
        /// blend is blurred in place and then denoised into dst. With NLM only, the blend is
        /// denoised into dst; with neither, the blend is copied. The closing AND zeroes every pixel
        /// outside the mask.
        /// </summary>
        protected void ComputeSingleSmoothedImageToReduceNoise(Image<Gray, byte> src, Image<Gray, byte> dst, Image<Gray, byte> mask, int medianKernelSize)
        {

            using (var preMedian = src.Clone())
            {
                using (var equalized = src.Clone())
                {
                    // With one third equalised and two thirds original, a pixel of 90 that
                    // equalises to 210 becomes 70 + 60 = 130.
                    double openFrameEqualizationFraction = 1.0 / 3.0;
                    double originalImageMultiplier = 1.0 - openFrameEqualizationFraction;
                    // Perform histogram equalisation on the image clone.
                    if (openFrameEqualizationFraction > 0)
                    {
                        CvInvoke.EqualizeHist(equalized, equalized);

                        // Weighted addition of the equalized image and the original image.
                        CvInvoke.AddWeighted(equalized, openFrameEqualizationFraction, preMedian, originalImageMultiplier, 0, preMedian, DepthType.Default);
                    }

                    Image<Gray, byte> nlmTarget = preMedian;

                    // alreadyCopied marks the route where the median blur itself fills dst, so no
                    // later copy overwrites the blurred result.
                    var alreadyCopied = false;
                    if (ApplyMedianBlurToImageBeforeSegmentation && !NonLocalMeansBeforeSegmentation.Enabled)
                    {
                        nlmTarget = dst;
                        alreadyCopied = true;
                    }

                    if (ApplyMedianBlurToImageBeforeSegmentation)
                    {
                        // Smooth the image by jituring the pixel values so that a hard black line within the mask is not seen as a hole
                        CvInvoke.MedianBlur(preMedian, nlmTarget, medianKernelSize);
                    }

                    // NLM always reads preMedian, which already holds the median-blurred blend
                    // when the median step ran in place.
                    if (NonLocalMeansBeforeSegmentation.Enabled)
                    {
                        CvInvoke.FastNlMeansDenoising(
                            preMedian,
                            dst,
                            NonLocalMeansBeforeSegmentation.H,
                            NonLocalMeansBeforeSegmentation.TemplateWindowSize,
                            NonLocalMeansBeforeSegmentation.SearchWindowSize
                        );
                    }
                    else if (!alreadyCopied)
                    {
                        // If the NLM filter isn't enabled copy the prepared image data.
                        preMedian.CopyTo(dst);
                    }

                    // Delete bits outside the mask
                    CvInvoke.BitwiseAnd(mask, dst, dst);
                }
            }
        }

        /// <summary>
        /// Builds one float row per nonzero mask pixel, visited row by row and left to right, and
        /// stores each pixel's (column, row) in locations at the same index so labels can be
        /// written back later. Columns 0 to n-1 hold each channel's intensity times the scale, and
        /// with coordinates on, columns n and n+1 hold x and y in microns. Example: two channels,
        /// scale 6, 0.5 µm per pixel, pixel at column 10, row 4 with values 100 and 40 gives [600,
        /// 240, 5, 2].
        /// </summary>
        private Matrix<float> BuildLinearForegroundArray
            (
                ImageCollection<Gray, byte> baseImage,
                Image<Gray, byte> mask,
                MicronsPerPixel imageResolution,
                out Point[] locations
            )

        {
            var dimensionAtStart = UsePixelCoordinates ? 2 : 0;
            var edsImages = baseImage.Images.ToArray();
            var vectorLength = dimensionAtStart + edsImages.Length;
            // Row count comes from the mask's nonzero count, so the mask and the images must cover
            // the same area for the loop to fill exactly that many rows.
            var vectorCount = CvInvoke.CountNonZero(mask);
            locations = new Point[vectorCount];
            var pointCount = 0;
            int imageCount = baseImage.Images.Count;
            var maskData = mask.Data;
            var edsData = baseImage.Images.Select(im => im.Data).ToArray();

            var vectorArray = new Matrix<float>(vectorCount, vectorLength);
            for (var row = 0; row < baseImage.Height; ++row)
            {
                for (var col = 0; col < baseImage.Width; ++col)
                {
                    var maskPixel = maskData[row, col, 0];
                    if (maskPixel == 0)
                    {
                        continue;
                    }
                    for (var imageIndex = 0; imageIndex < imageCount; ++imageIndex)
                    {
                        var edsPixel = edsData[imageIndex][row, col, 0];
                        var edsValue = edsPixel * ImageIntensityScalePerAtomicNumberPerMicron;
                        vectorArray[pointCount, imageIndex] = (float)edsValue;
                    }
                    if (UsePixelCoordinates)
                    {
                        var x = imageResolution * col;
                        var y = imageResolution * row;
                        vectorArray[pointCount, imageCount] = (float)x.Value;
                        vectorArray[pointCount, imageCount + 1] = (float)y.Value;
                    }
                    locations[pointCount] = new Point(col, row);
                    ++pointCount;
                }
            }
            return vectorArray;
        }

        /// <summary>
        /// A minimum width of zero or less returns an empty 0×0 matrix and leaves
        /// originalPixelLocations null, so the clustering step receives no rows. Otherwise the
        /// smoothed copy lives only long enough to build the feature matrix, which the caller owns
        /// and disposes.
        /// </summary>
        public Matrix<float> PreprocessBseImage(
            ImageCollection<Gray, byte> baseImage,
            Image<Gray, byte> mask,
            MicronsPerPixel imageResolution,
            int minFeaturePixelWidth,
            out Point[] originalPixelLocations)
        {
            originalPixelLocations = null;
            if (minFeaturePixelWidth <= 0)
            {
                return new Matrix<float>(0, 0);
            }

            using (var smoothedImage = ComputeSmoothedImageToReduceNoise(baseImage, minFeaturePixelWidth, mask))
            {
                var linearImage = BuildLinearForegroundArray(smoothedImage, mask, imageResolution, out originalPixelLocations);
                return linearImage;
            }
        }

        /// <summary>
        /// Yields, in ascending order, each index whose flag is set; a null array yields nothing.
        /// </summary>
        private static IEnumerable<int> FindAllIndicesThatAreTrue(bool[] clusterLabelsFound)
        {
            if (clusterLabelsFound != null)
            {
                for (var i = 0; i < clusterLabelsFound.Length; i++)
                {
                    if (clusterLabelsFound[i])
                    {
                        yield return i;
                    }
                }
            }
        }

        /// <summary>
        /// Marks with 255 the pixels that lie inside the particle mask but still carry label 0,
        /// that is mask pixels no cluster claimed or whose label was later erased. Both images are
        /// read at the same coordinates, so they must be the same size; the caller owns the
        /// returned image.
        /// </summary>
        private static Image<Gray, byte> CreateMaskForMissingPixels(Image<Gray, byte> particleMask, KmeansLabelledImage kmeansLabelledImage)
        {
            var missingPixelMask = new Image<Gray, byte>(particleMask.Size);
            var byteMaskData = missingPixelMask.Data;
            var particleMaskData = particleMask.Data;
            var labelledData = kmeansLabelledImage.LabelledImage.Data;
            foreach (var point in kmeansLabelledImage.LabelledImage.Size.GetAllPoints())
            {
                var y = point.Y;
                var x = point.X;
                if (labelledData[y, x, 0] == 0 && particleMaskData[y, x, 0] != 0)
                {
                    byteMaskData[y, x, 0] = 0xff;
                }
            }
            return missingPixelMask;
        }


        /// <summary>
        /// Writes each row's cluster label, shifted up by one, to the pixel at the same index in
        /// locations, so raw label 0 becomes 1 and background stays 0. Row i of labels must belong
        /// to locations[i] and hold a value from 0 to numberOfClusters-1, or the flag array is
        /// indexed out of range. Returns only labels that occurred, ascending: with 3 clusters and
        /// raw labels 0 and 2 seen, the result is [1, 3].
        /// </summary>
        protected static List<int> Reconstruct2DLabelledImageFromClusters(KmeansLabelledImage kmeansLabelledImage, Point[] locations, Mat labels, int numberOfClusters)
        {
            var grayIntensities = Enumerable.Range(0, 1 + numberOfClusters).Select(n => new Gray(n)).ToArray();
            var clusterLabelsFound = new bool[numberOfClusters + 1]; // Cluster zero is background we are after clusters from 1-N
            using (var labelsAsImage = labels.ToImage<Gray, int>(false))
            {
                var rawLabelData = labelsAsImage.Data;
                locations.Length.RunForLoopFromZeroWith16wayLoopUnrolling(i =>
                {
                    var location = locations[i];
                    var label = rawLabelData[i, 0, 0] + 1;    // +1 Because we need to account for the 0 intensity being Background
                    clusterLabelsFound[label] = true;
                    kmeansLabelledImage.LabelledImage[location] = grayIntensities[label];
                });
            }
            return FindAllIndicesThatAreTrue(clusterLabelsFound).ToList();
        }

        protected virtual List<GrainRegion> FindAllPossibleGrains(IList<Bitmap> particleBSE, IParticleFragment<byte> particleMask, MicronsPerPixel imageResolution, LengthMicrons minimumFeatureSize, LengthMicrons desiredFallbackGridModePointSpacing, Task<bool> forceSingleClusterTask, IGrainSegmentationHelper.BackgroundBseThresholdChannel backgroundBseThreshold)
        {
            // A zero or negative resolution is rejected before it is used as a divisor.
            if (imageResolution <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(imageResolution), "BSE pixel size must be greater than 0");
            }

            // Minimum feature width in pixels is the micron size over the resolution, rounded up:
            // 5 µm at 0.5 µm per pixel gives 10 pixels.
            var minFeaturePixelWidth = Math.Max(0, (int)Math.Ceiling(minimumFeatureSize.Value / imageResolution.Value));

            List<GrainRegion> allGrains = null;
            using (var tileBseImage = new ImageCollection<Gray, byte>(particleBSE))   // No image clone necessary
            {
                using (var particleMaskImage = new Image<Gray, byte>(particleMask.Pixels))
                {
                    var particleBounds = particleMask.Bounds();
                    DeleteInteriorVoidsFromParticleMask(tileBseImage, particleMaskImage, particleBounds, backgroundBseThreshold);
                    // The mask's pixels are treated as starting at the particle bounds' top-left
                    // corner: the tile takes the bounds as its ROI while the mask takes a
                    // same-sized ROI at its own origin.
                    tileBseImage.ROI = particleBounds;
                    particleMaskImage.ROI = new Rectangle(0, 0, particleBounds.Width, particleBounds.Height);
                    using (Image<Gray, byte> preprocessMask = particleMaskImage.Copy())
                    {
                        using (var fieldCopy = tileBseImage.Copy(preprocessMask))  // Computing the eroded mask and supporting variables only has to be done once per field (single particle)
                        {
                            // Feature rows and originalPixelLocations correspond index for index;
                            // both go to the subclass's clustering together with the short-axis
                            // task.
                            using (var edsLinear = PreprocessBseImage(fieldCopy, particleMaskImage, imageResolution, minFeaturePixelWidth, out var originalPixelLocations))
                            {
                                using (var kMeansLabelledImage = ClusterSmoothedImageIntoLabelledImage(fieldCopy.Size, edsLinear, originalPixelLocations, imageResolution, forceSingleClusterTask, out var clusterLabels))
                                {
                                    // Each later step mutates the labelled image in place, so the
                                    // order matters. Tidying comes before merging, merging before
                                    // flood filling, and tiny grains are erased before the grid
                                    // looks for label-0 pixels, so erased areas are reclaimed
                                    // there. Tidying can also clear pixels from particleMaskImage,
                                    // which keeps them out of the fallback grid.
                                    DeleteSinglePixelLabelledRegions(kMeansLabelledImage, particleMaskImage, imageResolution);
                                    clusterLabels = MergeLabelsWithinSimilarBseAverage(fieldCopy.Images[0], kMeansLabelledImage, clusterLabels, backgroundBseThreshold);
                                    allGrains = ReassembleLabelledImageIntoGrains(imageResolution, minimumFeatureSize, fieldCopy, kMeansLabelledImage, backgroundBseThreshold, clusterLabels);
                                    allGrains = FilterOutTinyGrains(kMeansLabelledImage, allGrains, minimumFeatureSize);
                                    // Grid fallback runs only for a positive spacing; otherwise
                                    // mask pixels left with label 0 produce no grain.
                                    if (desiredFallbackGridModePointSpacing > StronglyTypedDouble<LengthMicrons>.Zero())
                                    {
                                        var allGridMappedGrainForMissingPixels =
                                            CreateGridMappedGrainsForMissingPixels(
                                                imageResolution,
                                                kMeansLabelledImage,
                                                particleMaskImage,
                                                desiredFallbackGridModePointSpacing,
                                                fieldCopy);
                                        allGrains.AddRange(allGridMappedGrainForMissingPixels);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return allGrains;
        }

        /// <summary>
        /// Hands the labelled data, the first channel's intensities and the current labels to
        /// LabelClusterMerger, replaces the labelled image data with its merged result, and returns
        /// the labels it reports as remaining; only those labels are flood-filled afterwards.
        /// </summary>
        protected List<int> MergeLabelsWithinSimilarBseAverage(Image<Gray, byte> bseImage, KmeansLabelledImage labelImage, List<int> clusterValues, IGrainSegmentationHelper.BackgroundBseThresholdChannel backgroundBseThreshold)
        {
            var clusterMerger = new GrainSegmentation.LabelClusterMerger(labelImage.LabelledImage.Data, bseImage.Data, clusterValues);
            clusterMerger.Merge();
            labelImage.LabelledImage.Data = clusterMerger.GetMergedResult();
            var remainingLabels = clusterMerger.GetRemainingLabels();
            return remainingLabels;
        }

        /// <summary>
        /// Checks every masked pixel's four neighbours in a copy of the label array and applies the
        /// first rule that matches. A pixel takes a nonzero label shared by three neighbours, or a
        /// neighbour label when it differs from all four. On the mask edge it takes a nonzero label
        /// shared by two neighbours. With no masked neighbour, its label and mask pixel are both
        /// cleared. Cluster tallies follow every change, and the copy is stored back at the end.
        /// </summary>
        protected static void DeleteSinglePixelLabelledRegions(KmeansLabelledImage labelledImage, Image<Gray, byte> particleMask, MicronsPerPixel imageResolution)
        {
            var clusterLabelsArray = labelledImage.LabelledImage.Data;
            var mask = particleMask.Data;
            var cpuCount = Environment.ProcessorCount;
            var finalRow = labelledImage.LabelledImage.Height - 1;
            var finalColumn = labelledImage.LabelledImage.Width - 1;
            var pixelsChanged = 0;
            var clusterCount = labelledImage.ClusterCount;
            var pointsToProcess = labelledImage.LabelledImage.Size.GetAllPoints(); // Start by analysing every pixel
            // Only one pass is made; nextPointsForProcessing and the early-exit test cannot lead
            // to a second pass under this limit.
            for (int iteration = 0; iteration < 1; iteration++)
            {
                var clusterLabelsClone = clusterLabelsArray.Clone() as int[,,];
                var originalClusterCount = clusterCount.GetCopy();
                var nextPointsForProcessing = new ConcurrentQueue<Point>();
                var anyPixelsChanged = false;
                // For each data-point retrieve the four surrounding points in cartesian space (of the labelled image).
                Parallel.ForEach
                (
                    pointsToProcess,
                    new ParallelOptions
                    {
                        MaxDegreeOfParallelism = cpuCount
                    },
                    () => new ThreadPriorityIdle(ThreadPriority.Lowest),
                    (p, loopState, tpi) =>
                    {
                        var u = p.Y;
                        var v = p.X;
                        // Queued neighbours can lie outside the image, so each point is
                        // range-checked before use.
                        if (v < 0 || u < 0 || v > finalColumn || u > finalRow)
                        {
                            return tpi;
                        }
                        // Pixels outside the particle mask keep whatever label they have.
                        if (mask[u, v, 0] == 0)
                        {
                            return tpi;
                        }

                        var isFirstRow = u == 0;
                        var isFirstColumn = v == 0;
                        var isFinalRow = u == finalRow;
                        var isFinalColumn = v == finalColumn;
                        var centreLabel = clusterLabelsClone[u, v, 0];
                        // Neighbours beyond the image edge read as 0, the background label, so
                        // they never count toward a shared nonzero label.
                        var centreAbove = isFirstRow ? 0 : clusterLabelsClone[u - 1, v, 0];
                        var centreBelow = isFinalRow ? 0 : clusterLabelsClone[u + 1, v, 0];
                        var centreLeft = isFirstColumn ? 0 : clusterLabelsClone[u, v - 1, 0];
                        var centreRight = isFinalColumn ? 0 : clusterLabelsClone[u, v + 1, 0];

                        // The four calls cover every choice of three neighbours. Example: above,
                        // left and right all 4 with centre 2 fails the first two calls and changes
                        // the centre to 4 on the third.
                        if (Are3SurroundingPixelsTheSameAndThisPixelIsDifferent(ref centreLabel, centreAbove, centreBelow, centreLeft) ||
                            Are3SurroundingPixelsTheSameAndThisPixelIsDifferent(ref centreLabel, centreBelow, centreLeft, centreRight) ||
                            Are3SurroundingPixelsTheSameAndThisPixelIsDifferent(ref centreLabel, centreLeft, centreRight, centreAbove) ||
                            Are3SurroundingPixelsTheSameAndThisPixelIsDifferent(ref centreLabel, centreRight, centreAbove, centreBelow))
                        {
                            // Assign the new cluster to the old location
                            clusterCount.IncrementCluster(centreLabel);
                            // DecrementCluster reads the old label from the array, so this must
                            // run before the write on the next line.
                            clusterCount.DecrementCluster(clusterLabelsClone[u, v, 0]);
                            clusterLabelsClone[u, v, 0] = centreLabel;
                            anyPixelsChanged = true;
                            Interlocked.Increment(ref pixelsChanged);
                            // Queues the pixel and its eight neighbours, whose rules may now give
                            // a different answer.
                            AddPixelAndSurrounds(nextPointsForProcessing, v, u);
                            return tpi;
                        }
                        if (IsThisPixelDifferentToEveryOtherSurroundingPixel(ref centreLabel,
                            centreAbove, centreBelow, centreLeft, centreRight))
                        {
                            clusterCount.IncrementCluster(centreLabel);
                            clusterCount.DecrementCluster(clusterLabelsClone[u, v, 0]);
                            clusterLabelsClone[u, v, 0] = centreLabel;
                            anyPixelsChanged = true;
                            Interlocked.Increment(ref pixelsChanged);
                            AddPixelAndSurrounds(nextPointsForProcessing, v, u);                            
                            return tpi;
                        }
                        // Mask neighbours beyond the edge read as 0, so pixels on the image border
                        // count as touching the mask boundary.
                        var maskAbove = isFirstRow ? (byte)0 : mask[u - 1, v, 0];
                        var maskBelow = isFinalRow ? (byte)0 : mask[u + 1, v, 0];
                        var maskLeft = isFirstColumn ? (byte)0 : mask[u, v - 1, 0];
                        var maskRight = isFinalColumn ? (byte)0 : mask[u, v + 1, 0];

                        if (IsThisPixelOnTheBoundaryAndSurroundedBy2CommonClusters(ref centreLabel, 
                                centreAbove, centreBelow, centreLeft, centreRight, 
                                maskAbove, maskBelow, maskLeft, maskRight))
                        {
                            clusterCount.IncrementCluster(centreLabel);
                            clusterCount.DecrementCluster(clusterLabelsClone[u, v, 0]);
                            clusterLabelsClone[u, v, 0] = centreLabel;
                            anyPixelsChanged = true;
                            Interlocked.Increment(ref pixelsChanged);
                            AddPixelAndSurrounds(nextPointsForProcessing, v, u);
                            return tpi;
                        }
                        // Reached only when every other rule failed; a pixel with no masked
                        // 4-neighbour gets label 0 and is removed from the particle mask, so later
                        // steps treat it as outside the particle.
                        if (IsThisPixelASingleRoguePixelNotConnectedToTheMask(
                                ref centreLabel, maskAbove, maskBelow, maskLeft, maskRight))
                        {
                            clusterCount.IncrementCluster(centreLabel);
                            clusterCount.DecrementCluster(clusterLabelsClone[u, v, 0]);
                            mask[u, v, 0] = 0;
                            clusterLabelsClone[u, v, 0] = 0;
                        }

                        return tpi;
                    },
                    tp =>
                        {
                            tp.Dispose();
                        }
                );
                // The updated copy becomes the working array; the loop ends if nothing changed or
                // the tallies match their copy taken before the pass.
                clusterLabelsArray = clusterLabelsClone;
                if (!anyPixelsChanged || originalClusterCount.IsIdentical(clusterCount))
                {
                    break;
                }
                pointsToProcess = nextPointsForProcessing.ToList();
            }
            labelledImage.LabelledImage.Data = clusterLabelsArray;
        }

        /// <summary>
        /// The OR of the four mask bytes is zero only when every 4-neighbour is outside the mask;
        /// then the label is set to 0 and true is returned.
        /// </summary>
        private static bool IsThisPixelASingleRoguePixelNotConnectedToTheMask(ref int thisPixelLabel, byte maskAbove, byte maskBelow, byte maskLeft, byte maskRight)
        {
            var maskCombined = (maskAbove | maskBelow | maskLeft | maskRight);
            if (maskCombined == 0)
            {
                thisPixelLabel = 0; // There is no mask pixels around us
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts labels over the pixel and its eight neighbours; if the pixel's own label appears
        /// at least three times, itself included, it is kept. Otherwise the replacement comes from
        /// clusterCount.GetMaxCluster given the current label and the distinct labels seen, and the
        /// result tells whether the label changed.
        /// </summary>
        private static bool Are7SurroundingPixelsDifferentFromUs(
            ref int thisPixelLabel, int pixelAbove, int pixelBelow, int pixelLeft, int pixelRight,
            int pixelTopLeft, int pixelTopRight, int pixelBottomLeft, int pixelBottomRight, ClusterCountStats clusterCount)
        {
            var clusterLabelCounts = new Dictionary<int, int>();
            clusterLabelCounts.IncrementTotal(thisPixelLabel);
            clusterLabelCounts.IncrementTotal(pixelAbove);
            clusterLabelCounts.IncrementTotal(pixelBelow);
            clusterLabelCounts.IncrementTotal(pixelLeft);
            clusterLabelCounts.IncrementTotal(pixelRight);
            clusterLabelCounts.IncrementTotal(pixelTopLeft);
            clusterLabelCounts.IncrementTotal(pixelTopRight);
            clusterLabelCounts.IncrementTotal(pixelBottomLeft);
            clusterLabelCounts.IncrementTotal(pixelBottomRight);

            if (clusterLabelCounts[thisPixelLabel] >= 3)
            {
                return false;
            }

            var currentValue = thisPixelLabel;
            thisPixelLabel = clusterCount.GetMaxCluster(thisPixelLabel, clusterLabelCounts.Keys.ToList());
            return !(currentValue == thisPixelLabel);
        }

        /// <summary>
        /// Enqueues the 3×3 block centred on (cx, cy), nine points in all, without range checks, so
        /// border pixels queue points at -1 or past the last row or column.
        /// </summary>
        private static void AddPixelAndSurrounds(ConcurrentQueue<Point> nextPointsForProcessing, int cx, int cy)
        {
            for (var u = -1; u <= 1; u++)
            {
                for (var v = -1; v <= 1; v++)
                {
                    nextPointsForProcessing.Enqueue(new Point(v + cx, u + cy));
                }
            }
        }

        /// <summary>
        /// With masks holding 0 or 255, the AND of the four mask bytes is nonzero only when all
        /// neighbours are inside the mask, so interior pixels are rejected. An edge pixel adopts
        /// the most common neighbour label when at least two neighbours share it; label 0's tally
        /// is forced to zero, so the adopted label is never background. Returns true only if the
        /// label actually changed.
        /// </summary>
        private static bool IsThisPixelOnTheBoundaryAndSurroundedBy2CommonClusters(
            ref int thisPixelLabel,
            int pixelAbove, int pixelBelow, int pixelLeft, int pixelRight,
            byte maskAbove, byte maskBelow, byte maskLeft, byte maskRight)
        {
            var maskCombined = (maskAbove & maskBelow & maskLeft & maskRight);
            if (maskCombined != 0)
            {
                return false;
            }

            var maxCount = ComputeMostCommonSurroundingPixelClusterMatch(out var maxLabel, pixelAbove, pixelBelow, pixelLeft, pixelRight);

            if (maxCount >= 2)
            {
                var changed = !(thisPixelLabel == maxLabel);
                thisPixelLabel = maxLabel;
                return changed;
            }
            return false;
        }

        /// <summary>
        /// Fires only when the centre matches none of its four neighbours; the centre then takes
        /// the label chosen by ComputeMostCommonSurroundingPixelClusterMatch and a change is always
        /// reported. If all four neighbours are 0, the centre becomes 0.
        /// </summary>
        private static bool IsThisPixelDifferentToEveryOtherSurroundingPixel(ref int thisPixelLabel, int pixelAbove, int pixelBelow, int pixelLeft, int pixelRight)
        {
            if (thisPixelLabel != pixelAbove && thisPixelLabel != pixelBelow && thisPixelLabel != pixelLeft && thisPixelLabel != pixelRight)
            {
                // Determine which is the most occurring cluster label, and then assign that value to us
                var _ = ComputeMostCommonSurroundingPixelClusterMatch(out thisPixelLabel, pixelAbove, pixelBelow, pixelLeft, pixelRight);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tallies the four neighbour labels and forces label 0's tally to zero. It then picks the
        /// first of above, below, left, right whose label occurs at least twice, or the largest
        /// label when none does, and returns that label's tally. Example: 2, 5, 5, 0 gives label 5
        /// with tally 2; 2, 5, 3, 0 gives 5 with tally 1; all zero gives 0 with tally 0.
        /// </summary>
        private static int ComputeMostCommonSurroundingPixelClusterMatch(out int thisPixelLabel, int pixelAbove, int pixelBelow, int pixelLeft, int pixelRight)
        {
            var clusterLabelCounts = new Dictionary<int, int>();
            clusterLabelCounts.IncrementTotal(pixelAbove);
            clusterLabelCounts.IncrementTotal(pixelBelow);
            clusterLabelCounts.IncrementTotal(pixelLeft);
            clusterLabelCounts.IncrementTotal(pixelRight);
            clusterLabelCounts[0] = 0; // We will never want the 0 label tally, set to 0
            if (clusterLabelCounts[pixelAbove] >= 2)
            {
                thisPixelLabel = pixelAbove;
            }
            else if (clusterLabelCounts[pixelBelow] >= 2)
            {
                thisPixelLabel = pixelBelow;
            }
            else if (clusterLabelCounts[pixelLeft] >= 2)
            {
                thisPixelLabel = pixelLeft;
            }
            else if (clusterLabelCounts[pixelRight] >= 2)
            {
                thisPixelLabel = pixelRight;
            }
            else
            {
                thisPixelLabel = Math.Max(pixelAbove, Math.Max(pixelBelow, Math.Max(pixelLeft, pixelRight)));
            }
            return clusterLabelCounts[thisPixelLabel];
        }

        /// <summary>
        /// OR equals AND only when all three values are equal bit for bit: 3, 3, 3 gives 3 and 3,
        /// while 3, 3, 1 gives 3 and 1. A shared label of 0 is rejected, and the centre is changed
        /// only when it differs from the shared label.
        /// </summary>
        private static bool Are3SurroundingPixelsTheSameAndThisPixelIsDifferent(
            ref int currentPixel, int one, int two, int three)
        {
            int b = one | two | three;
            int workingValue = one & two & three;
            if (b != workingValue)
            {
                return false;
            }
            if (one == 0) // First and only one is actually zero
            {
                return false;
            }
            if (currentPixel != one)
            {
                currentPixel = one;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fallback grains use only the first channel to tell particle pixels from background.
        /// </summary>
        protected IEnumerable<GrainRegion> CreateGridMappedGrainsForMissingPixels(
            MicronsPerPixel imageResolution,
            KmeansLabelledImage labelledImage,
            Image<Gray, byte> particleMask,
            LengthMicrons desiredFallbackGridModePointSpacing,
            ImageCollection<Gray, byte> fieldCopy)
        {
            return CreateGridMappedGrainsForMissingPixels(
                imageResolution,
                labelledImage,
                particleMask,
                desiredFallbackGridModePointSpacing,
                fieldCopy.Images[0]);
        }

        /// <summary>
        /// Builds a labelled image holding 255 for unclaimed mask pixels and 0 elsewhere, then
        /// flood-fills the 255 regions inside each grid cell that has any unclaimed pixel. Each
        /// flood is confined to its cell, so one connected patch spanning two cells yields two
        /// grains. Results come from a ConcurrentStack and enumerate newest first.
        /// </summary>
        protected IEnumerable<GrainRegion> CreateGridMappedGrainsForMissingPixels(
            MicronsPerPixel imageResolution,
            KmeansLabelledImage labelledImage,
            Image<Gray, byte> particleMask,
            LengthMicrons desiredFallbackGridModePointSpacing,
            Image<Gray, byte> fieldCopy)
        {
            var fieldCopyRawPixels = fieldCopy.Data;
            var grainCollection = new ConcurrentStack<GrainRegion>();
            var intensity = Foreground.Intensity;
            using (var missingPixelMask = CreateMaskForMissingPixels(particleMask, labelledImage))
            {
                using (var missingPixelKmeansLabelledImage = CreateKmeansLablledImageForAllMissingPixels(labelledImage, missingPixelMask))
                {
                    foreach (var roi in GetGridRectanglesAcrossImage(particleMask.Size, desiredFallbackGridModePointSpacing, imageResolution))
                    {
                        // The ROI limits CountNonZero to the current cell and is cleared again
                        // before the search, which sets its own region on the labelled copy.
                        missingPixelMask.ROI = roi;
                        if (CvInvoke.CountNonZero(missingPixelMask) == 0)
                        {
                            continue;
                        }
                        using (var missingPixelMaskCopy = missingPixelMask.Copy())
                        {
                            missingPixelMask.ROI = Rectangle.Empty;
                            FindMineralGrainsFromConnectedLabels(
                                imageResolution,
                                intensity,
                                grainCollection,
                                fieldCopyRawPixels,
                                missingPixelKmeansLabelledImage,
                                roi);
                        }
                    }
                }
            }

            return grainCollection;
        }

        /// <summary>
        /// Clones the labelled image, sets every pixel to 0 and then the pixels under the mask to
        /// 255; the caller disposes the result.
        /// </summary>
        private static KmeansLabelledImage CreateKmeansLablledImageForAllMissingPixels(KmeansLabelledImage labelledImage, Image<Gray, byte> missingPixelMask)
        {
            var result = labelledImage.Clone();
            result.LabelledImage.SetValue(Background);
            result.LabelledImage.SetValue(Foreground, missingPixelMask);
            return result;
        }

        /// <summary>
        /// Yields one rectangle per pair of horizontal and vertical spans, with x in the outer
        /// loop, so cells come column by column; span starts and widths come from
        /// GetPixelsEvenlySpacedAlongPhysicalSize for the given micron spacing.
        /// </summary>
        public static IEnumerable<Rectangle> GetGridRectanglesAcrossImage(Size imageSize, LengthMicrons desiredGridSpacing, MicronsPerPixel imageResolution)
        {
            foreach (var leftRight in StrongDoubleCollectionExtensions.GetPixelsEvenlySpacedAlongPhysicalSize(imageSize.Width, desiredGridSpacing, imageResolution))
            {
                var width = leftRight.NumberOfPixelsIncluded;
                foreach (var topBottom in StrongDoubleCollectionExtensions.GetPixelsEvenlySpacedAlongPhysicalSize(imageSize.Height, desiredGridSpacing, imageResolution))
                {
                    var height = topBottom.NumberOfPixelsIncluded;
                    yield return new Rectangle(leftRight.MinimumInclusive, topBottom.MinimumInclusive, width, height);
                }
            }
        }

        /// <summary>
        /// Minimum area is the numeric value of the minimum feature length reused as square
        /// microns, so 5 µm gives 5 µm². Only strictly larger grains are kept, so a grain of
        /// exactly 5 µm² is dropped. Each dropped grain's pixels are reset to label 0, which lets
        /// the fallback grid reclaim them.
        /// </summary>
        protected static List<GrainRegion> FilterOutTinyGrains(KmeansLabelledImage labelledImage, List<GrainRegion> originalGrains, LengthMicrons minimumFeatureSizeMicrons)
        {
            var minimumGrainAreaMicronsSquared = StronglyTypedDouble<AreaMicronsSquared>.Create(minimumFeatureSizeMicrons.Value);
            var result = new List<GrainRegion>(originalGrains.Count);
            foreach (var thisGrain in originalGrains)
            {
                if (thisGrain.AreaInMicrons > minimumGrainAreaMicronsSquared.Value)
                {
                    result.Add(thisGrain);
                }
                else
                {
                    DeleteGrainLabelsFromImage(labelledImage, thisGrain);
                }
            }
            return result;
        }

        /// <summary>
        /// Walks the grain's bounding box and clears the labelled pixel at the matching image
        /// position wherever the grain's own pixel mask is nonzero, leaving other labels in the box
        /// alone.
        /// </summary>
        private static void DeleteGrainLabelsFromImage(KmeansLabelledImage labelledImage, GrainRegion grain)
        {
            var rectangle = grain.Bounds;
            for (var x = 0; x < grain.Width; x++)
            {
                for (var y = 0; y < grain.Height; y++)
                {
                    if (grain.Pixels[y, x, 0] > 0)
                    {
                        var imageX = x + rectangle.X;
                        var imageY = y + rectangle.Y;
                        labelledImage.LabelledImage[imageY, imageX] = Background;
                    }
                }
            }
        }

        /// <summary>
        /// Binary threshold turns reference-channel pixels above the background level into 255 and
        /// the rest into 0, so ANDing it into the mask removes dark interior pixels from the
        /// particle. The reference channel's ROI is cleared afterwards, leaving that image covering
        /// the whole tile again.
        /// </summary>
        private void DeleteInteriorVoidsFromParticleMask(ImageCollection<Gray, byte> tileBseImage, Image<Gray, byte> particleMask, Rectangle particleBounds, IGrainSegmentationHelper.BackgroundBseThresholdChannel backgroundBseThreshold)
        {
            var particleOnlyData = tileBseImage.Images[backgroundBseThreshold.ReferenceChannel];
            particleOnlyData.ROI = particleBounds;
            using (var maskImage = new Mat())
            {
                CvInvoke.Threshold(
                    particleOnlyData,
                    maskImage,
                    backgroundBseThreshold.BackgroundBseThreshold,
                    255,
                    ThresholdType.Binary);
                using (var maskImageAsByteMask = maskImage.ToImage<Gray, byte>(false))
                {
                    // The mask's ROI is matched to the threshold image, which has the particle
                    // bounds' size at the origin, so the AND works on equal-sized images; this ROI
                    // stays set after return.
                    particleMask.ROI = maskImageAsByteMask.ROI;
                    CvInvoke.BitwiseAnd(particleMask, maskImageAsByteMask, particleMask);
                    particleOnlyData.ROI = Rectangle.Empty;
                }
            }
        }

        /// <summary>
        /// Grain extraction uses only the first channel to decide which pixels are background.
        /// </summary>
        protected virtual List<GrainRegion> ReassembleLabelledImageIntoGrains
            (
                MicronsPerPixel imagePixelResolution,
                LengthMicrons minFeatureSizeInMicrons,
                ImageCollection<Gray, byte> fieldCopy,
                KmeansLabelledImage labelledImage,
                IGrainSegmentationHelper.BackgroundBseThresholdChannel backgroundBseThreshold,
                List<int> clusterLabels)
        {
            return ReassembleLabelledImageIntoGrains(
                imagePixelResolution,
                minFeatureSizeInMicrons,
                fieldCopy.Images[0],
                labelledImage,
                backgroundBseThreshold,
                clusterLabels);
        }

        /// <summary>
        /// Runs the flood search for each remaining label, in parallel in release builds, with each
        /// thread using its own clone of the labelled image, because
        /// FindMineralGrainsFromConnectedLabels changes that image's ROI. Grains from all labels
        /// gather in a ConcurrentStack and come back as a list with no fixed order across labels.
        /// </summary>
        protected virtual List<GrainRegion> ReassembleLabelledImageIntoGrains(
                  MicronsPerPixel imagePixelResolution,
                  LengthMicrons minFeatureSizeInMicrons,
                  Image<Gray, byte> fieldCopy,
                  KmeansLabelledImage labelledImage,
                  IGrainSegmentationHelper.BackgroundBseThresholdChannel backgroundBseThreshold,
                  List<int> clusterLabels)
        {
            var threadSafeGrainContainer = new ConcurrentStack<GrainRegion>();

            using (var threadLocalBaseImage = new ThreadLocal<KmeansLabelledImage>(
                () =>
                {
                    KmeansLabelledImage result = null;
                    // Cloning happens under a lock on the shared source, so two threads never copy
                    // it at the same time.
                    lock (labelledImage)
                    {
                        result = labelledImage.Clone();
                    }
                    return result;
                }, true))
            {
                var fieldCopyRawPixels = fieldCopy.Data;
                try
                {
                    clusterLabels.RunForEachInParallelInReleaseModeButSequentiallyInDebugMode(
                        action: clusterIndex =>
                        {
                            var threadLocalImage = threadLocalBaseImage.Value;
                            FindMineralGrainsFromConnectedLabels(
                                imagePixelResolution, clusterIndex, threadSafeGrainContainer, fieldCopyRawPixels, threadLocalImage);
                        },
                        cancellationToken: default);
                }
                finally
                {
                    // Clones made for every thread are disposed, even if the loop throws.
                    // trackAllValues must stay true for Values to list them.
                    threadLocalBaseImage.Values.ForEach(im => im.Dispose());
                }
            }
            return threadSafeGrainContainer.ToList();
        }

        /// <summary>
        /// Runs on the thread pool. It takes the first external contour of the particle's pixels
        /// and fits a minimum-area rotated rectangle. It returns true when either side of that
        /// rectangle is below the minimum width in pixels. Example: 5 µm at 0.5 µm per pixel gives
        /// 10 pixels, so an 8×30 pixel rectangle yields true.
        /// </summary>
        private Task<bool> IsParticleShortAxisSmallerThanMinimumSize(IParticleFragment<byte> particleMask, LengthMicrons minimumFeatureSize, MicronsPerPixel imageResolution)
        {
            return Task<bool>.Run(() =>
            {
                double minSizeInPixels = Math.Ceiling(minimumFeatureSize / imageResolution);
                var minimumSize = (int)minSizeInPixels;
                using (var contours = new VectorOfVectorOfPoint())
                {
                    using(var image = new Image<Gray, byte>(particleMask.BsePixels))
                    {
                        CvInvoke.FindContours(image, contours, null, RetrType.External, ChainApproxMethod.ChainApproxSimple);
                        var rect = CvInvoke.MinAreaRect(contours[0]);
                        return (rect.Size.Width < minimumSize || rect.Size.Height < minimumSize);
                    }
                }
            });
        }

        /// <summary>
        /// Area is the nonzero pixel count times the pixel area; width and height are the
        /// rectangle's sides times the resolution. Example: 40 nonzero pixels at 0.5 µm per pixel
        /// give 10 µm², and a 6×4 pixel box gives 3×2 µm.
        /// </summary>
        private static GrainArea ComputeGrainArea<TDepth>(Image<Gray, TDepth> image, MicronsPerPixel imageResolution, Rectangle grainSizeInPixels)
            where TDepth : new()
        {
            var area = StronglyTypedDouble<AreaMicronsSquared>.Create(CvInvoke.CountNonZero(image) * imageResolution.Value * imageResolution.Value);
            var grainAreaWidthMicrons = imageResolution * grainSizeInPixels.Width;
            var grainAreaHeightMicrons = imageResolution * grainSizeInPixels.Height;
            return new GrainArea
            {
                Area = area,
                Width = grainAreaWidthMicrons,
                Height = grainAreaHeightMicrons  
            };
        }

        /// <summary>
        /// Pushes one GrainRegion for each 4-connected run of pixels equal to clusterIndex in the
        /// search region, or the whole image when no region is given. The region becomes the
        /// labelled image's ROI, so fills cannot cross it. An accumulator mask, two pixels larger,
        /// records every flooded pixel at a one-pixel offset, so each run is found once. Seeds
        /// where the first-channel field pixel is 0 are skipped.
        /// </summary>
        private static void FindMineralGrainsFromConnectedLabels(MicronsPerPixel imagePixelResolution, double clusterIndex, ConcurrentStack<GrainRegion> allGrains, byte[,,] fieldCopyRawPixels, KmeansLabelledImage kMeansLabelledImage, Rectangle? labelledImageSearchRegion = null)
        {
            var width = kMeansLabelledImage.LabelledImage.Width;
            var height = kMeansLabelledImage.LabelledImage.Height;
            Rectangle savedSearchRegion, searchRegion;
            Size floodSearchMaskSize;
            if (labelledImageSearchRegion == null)
            {
                savedSearchRegion = Rectangle.Empty;
                searchRegion = new Rectangle(0, 0, width, height);
                // FloodFill masks must be two pixels wider and taller than the image area they
                // cover.
                floodSearchMaskSize = new Size(kMeansLabelledImage.LabelledImage.Width + 2, kMeansLabelledImage.LabelledImage.Height + 2);
            }
            else
            {
                savedSearchRegion = labelledImageSearchRegion.Value;
                searchRegion = labelledImageSearchRegion.Value;
                floodSearchMaskSize = new Size(savedSearchRegion.Width + 2, savedSearchRegion.Height + 2);
            }
            kMeansLabelledImage.LabelledImage.ROI = savedSearchRegion;
            using (var nonClippedFloodSearchMask = new Image<Gray, byte>(floodSearchMaskSize))
            {
                var region = new Rectangle();
                var compareValue = (int)clusterIndex;
                var rawData = kMeansLabelledImage.LabelledImage.Data;
                var rows = searchRegion.Height;
                var columns = searchRegion.Width;
                var y0 = searchRegion.Y;
                var x0 = searchRegion.X;
                for (var row = 0; row < rows; ++row)
                {
                    for (var column = 0; column < columns; ++column)
                    {
                        // rawData is the full array, so region-relative row and column are shifted
                        // by the region's origin; the flood seed, by contrast, stays
                        // region-relative.
                        var pixel = rawData[row + y0, column + x0, 0];
                        if (pixel != compareValue)
                        {
                            continue;
                        }
                        // Pixels already flooded by an earlier seed are marked in the accumulator
                        // at (row + 1, column + 1).
                        var dt = nonClippedFloodSearchMask[row + 1, column + 1];
                        if (dt.Intensity != Background.Intensity)
                        {
                            continue;
                        }
                        if (fieldCopyRawPixels[row + searchRegion.Y, column + searchRegion.X, 0] == 0) // Ignore pixel locations in the search region where the field only has background
                        {
                            continue;
                        }
                        // A fresh mask per seed isolates this run's pixels, which later become the
                        // grain's own pixel mask.
                        using (var floodSearchMask = new Image<Gray, byte>(floodSearchMaskSize))
                        {
                            var seedPoint = new Point(column, row);
                            // Only the mask is filled; the mask fill value 255 is carried in bits 8-15 of the flags
                            CvInvoke.FloodFill(kMeansLabelledImage.LabelledImage, floodSearchMask, seedPoint, FloodFillNewValue,
                                out region, FloodFillToDiff, FloodFillUpDiff, Connectivity.FourConnected, FloodFillType.MaskOnly | (FloodFillType)(255 << 8));
                            // Merges this run into the accumulator, using the run's mask as the
                            // copy mask so marks from earlier runs stay set.
                            CvInvoke.cvCopy(floodSearchMask, nonClippedFloodSearchMask, floodSearchMask);

                            // Worked offsets: a search region at (40, 20) and flood bounds (1, 2,
                            // 4, 3) relative to it give image bounds (41, 22, 4, 3) for the grain,
                            // while the mask ROI is (2, 3, 4, 3) because masks carry a one-pixel
                            // border.
                            var trueImageRegion = region;
                            region.Offset(searchRegion.Location);
                            var inflatedPointsRegion = trueImageRegion;
                            inflatedPointsRegion.Offset(new Point(1, 1));
                            kMeansLabelledImage.LabelledImage.ROI = region;
                            floodSearchMask.ROI = inflatedPointsRegion;
                            // The masked copy keeps only this run's labels, so the area counts
                            // just the run's pixels even when other labels share its bounding box.
                            using (var kMeansLabelledImageSubRegion = kMeansLabelledImage.Copy(floodSearchMask))
                            {
                                using (var floodSearchMaskSubRegion = floodSearchMask.Copy())
                                {

                                    // Width and height come from the shifted rectangle, which has
                                    // the same size as the grain bounds.
                                    var grainAreaForFullResolution = ComputeGrainArea(kMeansLabelledImageSubRegion.LabelledImage, imagePixelResolution, inflatedPointsRegion);
                                    var allGrainsElement = new GrainRegion(region, floodSearchMaskSubRegion.Data, grainAreaForFullResolution.Width, grainAreaForFullResolution.Height, grainAreaForFullResolution.Area);
                                    allGrains.Push(allGrainsElement);
                                    // ROIs are restored before scanning continues, so later seeds
                                    // and flood fills work on the search region again.
                                    kMeansLabelledImage.LabelledImage.ROI = savedSearchRegion;
                                    floodSearchMask.ROI = Rectangle.Empty;
                                    nonClippedFloodSearchMask.ROI = Rectangle.Empty;
                                    rawData = kMeansLabelledImage.LabelledImage.Data;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
