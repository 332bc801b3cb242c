/*
 * Turns a grain's merged mask into perimeter point lists in particle coordinates. FindPerimeters
 * asks the mask generator for a possibly downscaled merged mask and doubles it with
 * nearest-neighbour resizing. It then runs OpenCV contour finding and maps each contour back by
 * halving, adding the grain's offset within its particle and multiplying by the mask's subscale
 * factors. Contours are stored in the order FindContours returns them, and GrainPerimeters treats
 * the first of them as the external perimeter.
 */
namespace ImageProcessing.GrainProcessing
{
    using Emgu.CV;
    using Emgu.CV.CvEnum;
    using Emgu.CV.Structure;
    using Emgu.CV.Util;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// Retrieves compound perimeters around the "external shape" and "internal voids" of a grain.
    /// </summary>
    public class CompoundPerimeterGenerator : IExternalPerimeterGenerator
    {
        /// <summary>
        /// CreatePerimeter undoes this enlargement with a literal 2.0 rather than with this
        /// constant.
        /// </summary>
        private const int _upScaleFactor = 2;

        /// <summary>
        /// Ccomp organises contours into a two-level hierarchy of outer boundaries and holes, and
        /// ChainApproxSimple keeps only the end points of straight horizontal, vertical and
        /// diagonal runs.
        /// </summary>
        private const RetrType contourReturnMode = RetrType.Ccomp;
        private const ChainApproxMethod contourChainApproxMethod = ChainApproxMethod.ChainApproxSimple;

        public IGrainMaskGenerator GrainMaskGenerator { get; }

        public CompoundPerimeterGenerator(IGrainMaskGenerator grainMaskGenerator)
        {
            this.GrainMaskGenerator = grainMaskGenerator;
        }

        public ICompoundPerimeter FindPerimeters(IGrainPathInputData targetGrain)
        {
            IMergedMask mergedGrainMask = GrainMaskGenerator.CreateMergedMask(targetGrain);

            return FindPerimeters(targetGrain, mergedGrainMask);
        }

        private static Image<Gray, byte> GetUpsampledGrainMaskImage(IGrainPathInputData grainPaths, IMergedMask mergedGrainMask)
        {
            // For example, a 100 by 50 mask becomes 200 by 100.
            var size = new Size(mergedGrainMask.MaskWidth * _upScaleFactor, mergedGrainMask.MaskHeight * _upScaleFactor);
            using (var image = new Image<Gray, byte>(mergedGrainMask.MergedMask))
            {
                // upscale the image before finding contours
                var upsampledImage = new Image<Gray, byte>(size);
                // Nearest-neighbour interpolation keeps the mask strictly 0 or 255, with no
                // blended grey edge pixels. The upsampled image is returned to the caller, which
                // disposes it.
                CvInvoke.Resize(image, upsampledImage, size, 0, 0, Inter.Nearest);
                return upsampledImage;
            }
        }

        private static VectorOfVectorOfPoint GetContoursFromImage(Image<Gray, byte> im)
        {
            var contours = new VectorOfVectorOfPoint();
            // Passing null for the hierarchy keeps only the point lists, so the hole-versus-outer
            // relationship between contours is not carried forward.
            CvInvoke.FindContours(im, contours, null, contourReturnMode, contourChainApproxMethod);

            return contours;
        }

        private static ICompoundPerimeter FindPerimeters(IGrainPathInputData grainPaths, IMergedMask mergedGrainMask)
        {
            Point grainOffsetWithinParticle = grainPaths.GetGrainOffsetWithinParticle();

            var allPerimeters = new List<List<Point>>();

            using (var upsampledImage = GetUpsampledGrainMaskImage(grainPaths, mergedGrainMask))
            using (var contours = GetContoursFromImage(upsampledImage))
            {
                for (int i = 0; i < contours.Size; ++i)
                {
                    List<Point> perimeter = CreatePerimeter(
                        grainOffsetWithinParticle,
                        contours[i].ToArray(),
                        mergedGrainMask.HorizontalSubscaledFactor,
                        mergedGrainMask.VerticalSubscaledFactor
                    );

                    allPerimeters.Add(perimeter);
                }
            }

            // When no contours are found the list is empty, and the GrainPerimeters constructor
            // throws ArgumentOutOfRangeException.
            return new GrainPerimeters(allPerimeters);
        }

        private static List<Point> CreatePerimeter(Point grainOffsetWithinParticle, Point[] openCvContour, int horizontalSubscaledFactor, int verticalSubscaledFactor)
        {
            var perimeter = new List<Point>(openCvContour.Length);
            foreach (var p in openCvContour)
            {
                // Halving with Ceiling maps upsampled coordinates back to mask pixels. For
                // example, contour x 5 gives 3, plus an offset of 10 gives 13, and a horizontal
                // factor of 2 then gives 26.
                int x = (int)Math.Ceiling(p.X / 2.0) + grainOffsetWithinParticle.X;
                int y = (int)Math.Ceiling(p.Y / 2.0) + grainOffsetWithinParticle.Y;

                var point = new Point(x, y);
                // Skips a point equal to the last one stored, since Ceiling halving can map
                // neighbours to one value (1 and 2 both give 1).
                if (perimeter.Any() && perimeter.Last().Equals(point))
                {
                    continue;
                }

                var realPoint = new Point(point.X * horizontalSubscaledFactor, point.Y * verticalSubscaledFactor);

                perimeter.Add(realPoint);
            }

            return perimeter;
        }
    }
}
