/*
 * Splits one particle fragment's BSE image into grains by k-means clustering of pixel intensity,
 * optionally with each pixel's position in microns. A background task checks whether the first
 * outer contour's minimum-area rectangle is thinner than the minimum grain diameter. Meanwhile the
 * image is smoothed and flattened into one feature row per nonzero pixel. Clustering waits for
 * that task and uses one cluster when it is true, otherwise a count that grows with the pixel
 * count. Labels are mapped back to 2D and passed through the base-class clean-up, merge,
 * reassembly and size-filter steps, with optional grid-mode grains added at the end and
 * cancellation checked between steps.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ImageProcessing.SampleSegmentation;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using ClassifiedResult.Interface.Particles;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Rendario.Applications.SelveLix.Report.Types;
using System.IO;

namespace ImageProcessing.ParticleProcessing
{
    public class HybridGrainSegmentation : ClusterCentroidGridSegmentationBase
    {
        const double KmeansAverageMicronsPerClusterDefault = 1000.1;
        const int KmeansAttemptsDefault = 2;

        /// <summary>
        /// Multiplies microns per pixel by the pixel count, divides by the per-cluster figure and
        /// rounds up. Example: 0.5 µm/px × 4000 px = 2000, and 2000 / 1000.1 rounds up to 2
        /// clusters.
        /// </summary>
        public int GetKmeansCluster(int numPixels, MicronsPerPixel imageResolution)
        {
            return (int)Math.Ceiling((imageResolution * numPixels).Value / KmeansAverageMicronsPerCluster);
        }

        public double KmeansAverageMicronsPerCluster { get; set; } = KmeansAverageMicronsPerClusterDefault;
        public int KmeansIterationAttempts { get; set; } = KmeansAttemptsDefault;

        /// <summary>
        /// Both k-means properties are overwritten from the advanced settings here, so the class
        /// defaults apply only if a caller changes them back later.
        /// </summary>
        public HybridGrainSegmentation(GrainSegmentationSettings grainSegmentationSettings) : base(grainSegmentationSettings)
        {
            this.KmeansIterationAttempts = grainSegmentationSettings.AdvancedSettings.KmeansIterationAttempts;
            this.KmeansAverageMicronsPerCluster = grainSegmentationSettings.AdvancedSettings.KmeansAverageMicronsPerCluster;
        }
        public override string Description => $"Kmeans-K({this.KmeansAverageMicronsPerCluster})_IntensityScale({this.ImageIntensityScalePerAtomicNumberPerMicron})";

        public List<GrainRegion> SegmentSingleFragment(GrainSegmentationSettings grainSegmentationSettings, BseFragmentData bseFragmentData, CancellationToken cancellationToken)
        {
            List<GrainRegion> grains = null;

            const double singleChannel = 0;
            // The setting is divided by byte.MaxValue before use as the gate, and the gate reads
            // channel 0.
            var gatedChannel = new IGrainSegmentationHelper.BackgroundBseThresholdChannel()
            {
                BackgroundBseThreshold = grainSegmentationSettings.BackgroundThreshold / byte.MaxValue,
                ReferenceChannel = (int)singleChannel,
            };

            var minimumGrainSizeInMicrons = grainSegmentationSettings.MinimumGrainSizeInMicrons;
            var bsePixelSizeInMicrons = grainSegmentationSettings.BsePixelSizeInMicrons;
            // Rounds the minimum grain size up to whole pixels, e.g. 5 µm at 0.8 µm/px gives 7. A
            // result of 0 makes preprocessing return an empty matrix, which leaves the label image
            // empty.
            var minFeatureSizeDiameterInPixels = Math.Max(0, (int)Math.Ceiling(minimumGrainSizeInMicrons / bsePixelSizeInMicrons));

            // Runs in parallel with preprocessing, and RunKmeansClusteringOnLinearArray blocks on
            // it. When the feature matrix is empty, clustering returns before that point and the
            // task is never awaited.
            var singleGrainCheck = Task.Run(() =>
            {
                using (VectorOfVectorOfPoint allContours = new VectorOfVectorOfPoint())
                using (Image<Gray, byte> copy = new Image<Gray, byte>(bseFragmentData.BseData))
                {
                    CvInvoke.FindContours(copy, allContours, null, RetrType.External, ChainApproxMethod.ChainApproxSimple);
                    var minAreaRect = CvInvoke.MinAreaRect(allContours[0]);
                    // True when either side of the rotated bounding rectangle is below the minimum
                    // diameter, which forces a single cluster.
                    return minAreaRect.Size.Width < minFeatureSizeDiameterInPixels || minAreaRect.Size.Height < minFeatureSizeDiameterInPixels;
                }
            });

            using (var originalImage = new Image<Gray, byte>(bseFragmentData.BseData))
            {
                var imageResolution = StronglyTypedDouble<MicronsPerPixel>.Create(bsePixelSizeInMicrons);
                // Row i of the returned matrix describes the pixel at originalPixelLocations[i];
                // that pairing is how labels get back to 2D.
                Matrix<float> linearIntensityValueArray = PreprocessBseImage_New(originalImage, imageResolution, minFeatureSizeDiameterInPixels, out Point[] originalPixelLocations);

                using (linearIntensityValueArray)
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    KmeansLabelledImage raw2DclusterIndices;
                    List<int> clusterIndices;
                    raw2DclusterIndices = ClusterSmoothedImageIntoLabelledImage(originalImage.Size, linearIntensityValueArray, originalPixelLocations, imageResolution, singleGrainCheck, out clusterIndices);

                    using (raw2DclusterIndices)
                    {
                        cancellationToken.ThrowIfCancellationRequested();

                        {
                            DeleteSinglePixelLabelledRegions(raw2DclusterIndices, originalImage, imageResolution);
                        }

                        cancellationToken.ThrowIfCancellationRequested();

                        // The merge step returns a new list of cluster indices, and the reassembly
                        // step then uses that list.
                        clusterIndices = MergeLabelsWithinSimilarBseAverage(originalImage, raw2DclusterIndices, clusterIndices, gatedChannel);

                        cancellationToken.ThrowIfCancellationRequested();

                        grains = ReassembleLabelledImageIntoGrains(imageResolution, grainSegmentationSettings.MinimumGrainSize, originalImage, raw2DclusterIndices, gatedChannel, clusterIndices);

                        cancellationToken.ThrowIfCancellationRequested();

                        grains = FilterOutTinyGrains(raw2DclusterIndices, grains, grainSegmentationSettings.MinimumGrainSize);

                        // Grid-mode grains are added only for a positive fallback pixel size, and
                        // they are appended after FilterOutTinyGrains, so that filter never sees
                        // them.
                        if (grainSegmentationSettings.AdvancedSettings.FallBackGridModePixelSize > StronglyTypedDouble<LengthMicrons>.Zero())
                        {
                            cancellationToken.ThrowIfCancellationRequested();

                            var fallbackGridGrains = CreateGridMappedGrainsForMissingPixels(imageResolution, raw2DclusterIndices, originalImage, grainSegmentationSettings.AdvancedSettings.FallBackGridModePixelSize, originalImage);
                            grains.AddRange(fallbackGridGrains);
                        }
                    }
                }
            }

            return grains;
        }

        /// <summary>
        /// Returns a 0x0 matrix and null locations when the minimum width is zero or negative. The
        /// caller treats an empty matrix as nothing to cluster.
        /// </summary>
        public Matrix<float> PreprocessBseImage_New(Image<Gray, byte> particleImage, MicronsPerPixel imageResolution, int minFeaturePixelWidth, out Point[] originalPixelLocations)
        {
            originalPixelLocations = null;
            if (minFeaturePixelWidth <= 0)
            {
                return new Matrix<float>(0, 0);
            }

            using (Image<Gray, byte> smoothedMat = particleImage.Copy())
            {
                // Half the minimum width, bumped to the next odd number: 7 gives 3, 8 gives 4 then
                // 5, and 1 gives 0 then 1.
                int filterSizeToRemoveFine = minFeaturePixelWidth / 2;
                // Filter Size Needs to be odd based on API call requirements.
                if ((filterSizeToRemoveFine % 2) == 0)
                {
                    filterSizeToRemoveFine += 1;
                }

                ComputeSingleSmoothedImageToReduceNoise(particleImage, smoothedMat, particleImage, filterSizeToRemoveFine);
                // The original image doubles as the mask, so only its nonzero pixels become
                // feature rows.
                Matrix<float> linearIntensityValueArray = BuildLinearForegroundArrayForSingleImage(smoothedMat, particleImage, imageResolution, out originalPixelLocations);

                return linearIntensityValueArray;
            }
        }

        /// <summary>
        /// Scans row by row and writes one matrix row per nonzero mask pixel. Column 0 holds the
        /// scaled intensity, followed by x and y in microns when UsePixelCoordinates is on.
        /// Example: at 0.5 µm/px, pixel (4,10) with value 100 becomes [100 × scale, 2.0, 5.0].
        /// </summary>
        private Matrix<float> BuildLinearForegroundArrayForSingleImage(Image<Gray, byte> baseImage, Image<Gray, byte> mask, MicronsPerPixel imageResolution, out Point[] locations)
        {
            // Despite its name, this is the number of position columns: two when coordinates are
            // used, none otherwise.
            var offsetMicrons = this.UsePixelCoordinates ? 2 : 0;
            var pixelChannels = 1; // Using only the first channel pixel value for now (works with gray and bgr).

            // The row count comes from CountNonZero on the mask, so the scan below must skip
            // exactly the zero pixels to fill every row.
            int maskPixelCount = CvInvoke.CountNonZero(mask);
            locations = new Point[maskPixelCount];

            int cx = 0;
            var numberOfChannelsToStorePerPixel = pixelChannels;
            var numOfColumnsInputOutput = offsetMicrons + numberOfChannelsToStorePerPixel;

            byte[,,] maskPixels = mask.Data;
            byte[][,,] baseChannelPixels = new byte[][,,] { // NOTE: ONLY supports 1 pixelChannel right now.
                baseImage.Data
            };

            Matrix<float> linearIntensityValueArray = new Matrix<float>(maskPixelCount, numOfColumnsInputOutput);

            for (int y = 0; y < baseImage.Height; y++)
            {
                for (int x = 0; x < baseImage.Width; x++)
                {
                    if (maskPixels[y, x, 0] == 0)
                    {
                        continue;
                    }

                    for (int channel = 0; channel < pixelChannels; channel++)
                    {
                        var channelImageValue = baseChannelPixels[channel][y, x, 0] * this.ImageIntensityScalePerAtomicNumberPerMicron;
                        linearIntensityValueArray[cx, channel] = (float)channelImageValue;
                    }

                    if (this.UsePixelCoordinates)
                    {
                        LengthMicrons xPositionInMicrons = imageResolution * x;
                        LengthMicrons yPositionInMicrons = imageResolution * y;
                        linearIntensityValueArray[cx, numberOfChannelsToStorePerPixel + 0] = (float)xPositionInMicrons.Value;
                        linearIntensityValueArray[cx, numberOfChannelsToStorePerPixel + 1] = (float)yPositionInMicrons.Value;
                    }

                    // Records which pixel each row came from, so cluster labels can be written
                    // back to their 2D position.
                    locations[cx] = new Point(x, y);
                    cx++;
                }
            }

            return linearIntensityValueArray;
        }

        /// <summary>
        /// Returns an empty label image and an empty index list for a null or empty matrix. The
        /// value named attemptCount is really the cluster count returned by the helper, and zero
        /// means k-means did not run.
        /// </summary>
        protected override KmeansLabelledImage ClusterSmoothedImageIntoLabelledImage(Size imageSize, Matrix<float> smoothedImage32, Point[] originalPixelLocations, MicronsPerPixel imageResolution, Task<bool> forceSingleClusterTask, out List<int> clusterIndicesFound)
        {
            clusterIndicesFound = new List<int>();
            KmeansLabelledImage kmeansLabelledImage = new KmeansLabelledImage(imageSize);

            if (smoothedImage32 == null || smoothedImage32.Size.IsEmpty)
            {
                return kmeansLabelledImage;
            }

            // Run Kmeans Segmentation
            Emgu.CV.Structure.MCvTermCriteria term = new MCvTermCriteria
            {
            };

            using (Mat labels = new Mat())
            using (Mat centers = new Mat())
            {
                int attemptCount = RunKmeansClusteringOnLinearArray(smoothedImage32, term, labels, centers, imageResolution, forceSingleClusterTask);

                if (attemptCount == 0)
                {
                    return kmeansLabelledImage;
                }

                clusterIndicesFound = Reconstruct2DLabelledImageFromClusters(kmeansLabelledImage, originalPixelLocations, labels, attemptCount);
            }

            return kmeansLabelledImage;
        }

        /// <summary>
        /// Blocks until the single-grain check finishes, then caps the cluster count at the number
        /// of rows, so k-means never asks for more clusters than samples (3 rows with 5 computed
        /// clusters gives 3). KmeansIterationAttempts is the attempts argument. Random initial
        /// centres mean labels can differ between runs.
        /// </summary>
        private int RunKmeansClusteringOnLinearArray(Matrix<float> smoothedImage32, MCvTermCriteria term, Mat labels, Mat centers, MicronsPerPixel imageResolution, Task<bool> forceSingleClusterTask)
        {
            int attemptCount = this.KmeansIterationAttempts;
            int numberOfPixelsFound = smoothedImage32.Height;
            forceSingleClusterTask.Wait();
            var clusterCount = forceSingleClusterTask.Result ? 1 : this.GetKmeansCluster(numberOfPixelsFound, imageResolution);

            int correctedClusterCount = Math.Min(smoothedImage32.Size.Height, clusterCount);
            // A count of zero skips k-means and leaves labels and centers empty.
            if (correctedClusterCount > 0)
            {
                try
                {
                    CvInvoke.Kmeans(smoothedImage32, correctedClusterCount, labels, term, attemptCount, KMeansInitType.RandomCenters, centers);
                }
                catch (CvException)
                {
                    throw;
                }

            }

            return correctedClusterCount;
        }
    }
}
