/*
 * Finds an interior point of a grain that lies farthest from the grain's edge, and computes
 * perimeter centroids from moments. FindInteriorCentroid_WithOffset crops the mask and the BSE
 * image to the grain and keeps the BSE values under the mask. When enabled and the resolution and
 * grain area allow, it drops pixels whose brightness lies far from the grain's mean. It then pads
 * the result with one black pixel and returns where the distance transform peaks. Rejection
 * depends on two public settings that the constructor copies from
 * AdvancedGrainSegmentationSettings.
 */
namespace ImageProcessing.MaskProcessing
{
    using Emgu.CV;
    using Emgu.CV.CvEnum;
    using Emgu.CV.Structure;
    using Emgu.CV.Util;
    using Rendario.Applications.SelveLix.Report.Types;
    using static ImageProcessing.SampleSegmentation.GrainSegmentationSettings;
    using Welteren.Utils.Common.Geometry;
    using System;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// Centroid factory with BSE-based outlier rejection
    /// </summary>
    public class CentroidFactory : ICentroidFactory
    {
        public bool BseOutlierRejectionEnabled
        {
            get
            {
                // Rejection is off when either setting is zero or negative, or when no minimum
                // area is set.
                return StandardDeviationsToReject > 0 && MinimumGrainAreaForPixelOutlierRejection != null && MinimumGrainAreaForPixelOutlierRejection.Value > 0;
            }
        }

        public CentroidFactory() : this(AdvancedGrainSegmentationSettings.CreateDefaults())
        {
        }

        /// <summary>
        /// Both constructors overwrite these initial values with the settings' values, so 625 and 3
        /// apply only if the settings carry them.
        /// </summary>
        public AreaMicronsSquared MinimumGrainAreaForPixelOutlierRejection { get; set; } = StronglyTypedDouble<AreaMicronsSquared>.Create(625);
        public double StandardDeviationsToReject { get; set; } = 3;

        public CentroidFactory(AdvancedGrainSegmentationSettings advancedGrainSegmentationSettings)
        {
            MinimumGrainAreaForPixelOutlierRejection = StronglyTypedDouble<AreaMicronsSquared>.Create(advancedGrainSegmentationSettings.MinimumGrainAreaUm2ForPixelOutlierRejection);
            StandardDeviationsToReject = advancedGrainSegmentationSettings.StandardDeviationsToReject;
        }

        public Point FindInteriorCentroid(byte[,,] mask, byte[,,] bse, Size grainSize, MicronsPerPixel imageResolution)
        {
            // A zero offset means the BSE array shares the mask's origin.
            return FindInteriorCentroid_WithOffset(mask, bse, grainSize, new Point(0, 0), imageResolution);
        }

        private static Image<Gray, byte> CopyMaskAndEnlargeWithBlackBorderAroundOutsize(Image<Gray, byte> originalMask)
        {
            // The one-pixel black border gives the distance transform background on every side.
            // Without it, a grain touching its box edge would have no zero pixel there to measure
            // distance to.
            var enlargedMask = new Image<Gray, byte>(originalMask.Width + 2, originalMask.Height + 2);
            CvInvoke.CopyMakeBorder(originalMask, enlargedMask, 1, 1, 1, 1, BorderType.Constant, new MCvScalar(0));
            return enlargedMask;
        }

        public Point FindInteriorCentroid_WithOffset(byte[,,] mask, byte[,,] bse, Size grainSize, Point offset, MicronsPerPixel imageResolution)
        {
            if (imageResolution is null || imageResolution.Value <= 0)
            {
                // NaN is the signal RemoveOutlierBsePixels uses to skip rejection, so a missing or
                // non-positive resolution still yields a centroid.
                imageResolution = StronglyTypedDouble<MicronsPerPixel>.Create(double.NaN);
            }

            using (var image = new Image<Gray, byte>(mask))
            using (var bseImage = new Image<Gray, byte>(bse))
            {
                image.ROI = new Rectangle(0, 0, grainSize.Width, grainSize.Height);
                // Both ROIs have the grain's size, which the masked Copy below needs, but the BSE
                // crop starts at the grain's offset within the BSE array.
                bseImage.ROI = new Rectangle(offset.X, offset.Y, grainSize.Width, grainSize.Height);

                // Copies the BSE pixels under nonzero mask pixels. From here on this copy is the
                // shape being measured, so a grain pixel whose BSE value is 0 drops out of it.
                using (var copyImage = bseImage.Copy(image))
                {
                    RemoveOutlierBsePixels(imageResolution, image, copyImage);

                    using (var enlargedMask = CopyMaskAndEnlargeWithBlackBorderAroundOutsize(copyImage))
                    using (var distance = new Image<Gray, byte>(enlargedMask.Size))
                    using (var labels = new Image<Gray, byte>(enlargedMask.Size))
                    {
                        // Each nonzero pixel receives its approximate Euclidean distance to the
                        // nearest zero pixel, so the maximum marks the point deepest inside the
                        // grain.
                        CvInvoke.DistanceTransform(enlargedMask, distance, labels, DistType.L2, 3, DistLabelType.CComp);
                        double min = 0, max = 0;
                        Point minLoc = new Point(), maxLoc = new Point();
                        // When several pixels share the maximum distance, MinMaxLoc reports one of
                        // them.
                        CvInvoke.MinMaxLoc(distance, ref min, ref max, ref minLoc, ref maxLoc);

                        // Removes the border offset. For example, a peak at (6,4) in the padded
                        // image is returned as (5,3), relative to the cropped grain and not the
                        // BSE array.
                        maxLoc.Offset(-1, -1);
                        return maxLoc;
                    }
                }
            }
        }

        private void RemoveOutlierBsePixels(MicronsPerPixel imageResolution, Image<Gray, byte> maskImage, Image<Gray, byte> maskedBse)
        {
            if (imageResolution is null || double.IsNaN(imageResolution.Value))
            {
                // it's not possible to run pixel outlier rejection without having an image resolution :(
                return;
            }

            if (!BseOutlierRejectionEnabled)
            {
                return;
            }

            // Counts the BSE-bearing pixels, which excludes mask pixels whose BSE value is 0.
            var pixelsInGrain = CvInvoke.CountNonZero(maskedBse);
            // For example, 0.5 microns per pixel and 3000 pixels give 750 square microns, which is
            // above the 625 default, so rejection goes ahead.
            var grainArea = StronglyTypedDouble<AreaMicronsSquared>.Create(imageResolution.Value * imageResolution.Value * pixelsInGrain);
            if (grainArea <= MinimumGrainAreaForPixelOutlierRejection)
            {
                return;
            }

            // The mean and standard deviation are taken over the original mask, so they include
            // masked pixels whose BSE value is 0.
            maskedBse.AvgSdv(out Gray avg, out MCvScalar sdv, maskImage);
            var standardDeviation = sdv.V0;
            // A zero deviation means every masked pixel has the same value, so there is nothing to
            // reject.
            if (standardDeviation <= 0)
            {
                return;
            }

            // For example, with avg 120, sd 10 and k 3, pixels in [90,150) are kept. The lower
            // bound is clamped at 1, so background pixels (0) never fall inside the range.
            var lowerThreshold = Math.Max(1, avg.Intensity - StandardDeviationsToReject * standardDeviation);
            var higherThreshold = avg.Intensity + StandardDeviationsToReject * standardDeviation;

            // Kept pixels become 255 and all others 0, turning the BSE copy into the binary shape
            // used by the distance transform.
            ThresholdRange(
                maskedBse,
                lowerThreshold,
                higherThreshold,
                255
            );
        }

        /// <summary>
        /// Rewrites the image in place through Data. The lower bound is inclusive and the upper
        /// bound exclusive.
        /// </summary>
        private void ThresholdRange(Image<Gray, byte> image, double lowerThreshold, double higherThreshold, byte newValue)
        {
            for (var i = 0; i < image.Height; ++i)
            {
                for (var j = 0; j < image.Width; ++j)
                {
                    var pixelValue = image.Data[i, j, 0];

                    if (pixelValue >= lowerThreshold && pixelValue < higherThreshold)
                    {
                        image.Data[i, j, 0] = newValue;
                    }
                    else
                    {
                        image.Data[i, j, 0] = 0;
                    }
                }
            }
        }

        [Obsolete]
        public Tuple<PointDouble, Rectangle> FindCentroidFromPerimeterOpenCv(Point[] perimeter)
        {
            Rectangle bounds = perimeter.GetBounds();

            // Bounds one pixel wide or tall get their box centre instead of moments. For example,
            // (10,20) with a size of 1 by 5 gives (10.5, 22.5).
            if (bounds.Width <= 1 || bounds.Height <= 1)
            {
                return Tuple.Create(
                    new PointDouble(
                        bounds.X + (bounds.Width / 2.0),
                        bounds.Y + (bounds.Height / 2.0)),
                    bounds
                );
            }

            using (var vec = new VectorOfPoint(perimeter))
            using (var vecVec = new VectorOfVectorOfPoint(vec))
            using (var moments = CvInvoke.Moments(vec, false))
            {
                // An outline enclosing no area gives M00 of 0, and double division then yields NaN
                // or infinity.
                double x = moments.M10 / moments.M00;
                double y = moments.M01 / moments.M00;

                return Tuple.Create(
                    new PointDouble(x, y),
                    bounds
                );
            }
        }

        public Tuple<PointDouble, Rectangle> FindCentroidFromPerimeter(Point[] perimeter)
        {
            Rectangle bounds = perimeter.GetBounds();

            // The centroid comes from MomentsPerimeterFactory, while the bounds are the
            // perimeter's own bounding box.
            return Tuple.Create(
                MomentsPerimeterFactory.ComputeCentroid(perimeter),
                bounds
            );
        }
    }
}
