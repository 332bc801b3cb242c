/*
 * Merges several point-array perimeters into one outline by drawing them into a grayscale image
 * and reading back the largest external contour. JoinPerimeters first shifts all perimeters so
 * their common bounds start at 0,0. If width times height exceeds MaximumImagePixelCount, it
 * shrinks them by a power of two before merging. It then scales the merged outline back up and
 * shifts it back to the original position. Because of rounding at both scaling steps, a scaled
 * result keeps only coarse detail.
 */
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using ImageProcessing.Extensions;
using ImageProcessing.ParticleProcessing.Drawing;
using Welteren.Utils.Common.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ImageProcessing.ParticleProcessing.MLA;

namespace ImageProcessing.ParticleProcessing
{
    public class PerimeterMerge : IPerimeterMerge
    {
        /// <summary>
        /// Upper limit on the drawing's width times height; with the default int.MaxValue, ordinary
        /// sizes are never scaled down.
        /// </summary>
        public int MaximumImagePixelCount { get; set; } = int.MaxValue;

        public Point[] JoinPerimeters(ICollection<Point[]> particleFragmentPerimeters)
        {
            // An empty collection throws; a single perimeter is returned as the very same array,
            // without any drawing.
            if (!particleFragmentPerimeters.Any())
            {
                throw new ArgumentException("At least 2 arrays of points are required to perform this action.");
            }
            if (particleFragmentPerimeters.Count == 1)
            {
                return particleFragmentPerimeters.First();
            }

            var perimeterBounds = particleFragmentPerimeters.GetBoundingBox();
            // The original corner is kept so the merged result can be shifted back by the same
            // amount at the end.
            var originalX = perimeterBounds.X;
            var originalY = perimeterBounds.Y;

            //translate perimeters
            var translatedPerimeters = TranslatePerimeterToOrigin(particleFragmentPerimeters, perimeterBounds);

            //Sets bounds to start at 0,0
            perimeterBounds = new Rectangle(0, 0, perimeterBounds.Width, perimeterBounds.Height);

            var downscaleFactor = 1d;
            // Width is compared against the limit divided by height, so width times height is
            // never computed and cannot overflow. With a limit of 1,000,000 and bounds of
            // 2000x1000, 1,000,000/1000 gives 1000, and 2000 is greater than that, so scaling is
            // needed.
            var needToScaleDown = perimeterBounds.Width > MaximumImagePixelCount / perimeterBounds.Height;
            if (needToScaleDown)
            {
                // Continuing that example: after one halving the bounds are 1000x500,
                // 1,000,000/500 gives 2000, and 1000 fits, so the factor is 0.5.
                downscaleFactor = CalculateDownscaleFactor(perimeterBounds.Width, perimeterBounds.Height);
                translatedPerimeters = translatedPerimeters
                    .Select(perim => ScalePerimeter(perim, downscaleFactor))
                    .ToList();
                perimeterBounds = translatedPerimeters.GetBoundingBox();
            }

            var mergedPerimeter = MergePerimeters(translatedPerimeters);

            if (needToScaleDown)
            {
                var upscaleFactor = 1 / downscaleFactor;
                // A factor of 0.5 becomes 2, so the restored points land roughly on every second
                // coordinate.
                mergedPerimeter = ScalePerimeter(mergedPerimeter, upscaleFactor);
            }

            var returnList = mergedPerimeter.Translate(originalX, originalY);
            return returnList;
        }

        private double CalculateDownscaleFactor(int width, int height)
        {
            var downscaleFactor = 1d;
            var divFactor = 2;
            // The loop halves both sides until width times height fits MaximumImagePixelCount. A
            // height halved to 0 would make this division throw.
            while (width > MaximumImagePixelCount / height)
            {
                // Integer division drops remainders; for example, 1001 becomes 500.
                width /= divFactor;
                height /= divFactor;
                downscaleFactor /= divFactor;
            }
            return downscaleFactor;
        }

        private Point[] MergePerimeters(List<Point[]> perimeters)
        {
            var drawer = new PerimeterDrawer(perimeters);
            // The drawn image is disposed once its contour has been read; only the point array
            // leaves this method.
            using (var resultImgae = drawer.PerimeterImage)
            {
                var perimeterPoints = FindPerimeterFromImage(resultImgae);
                return perimeterPoints;
            }
        }

        private Point[] FindPerimeterFromImage(Image<Gray, byte> image)
        {
            using (var contours = new VectorOfVectorOfPoint())
            {
                // External keeps only the outer outlines, so overlaps and gaps inside the joined
                // shape leave no trace in the result.
                CvInvoke.FindContours(
                    image,
                    contours,
                    null,
                    RetrType.External,
                    ChainApproxMethod.ChainApproxSimple
                );

                // The largest outline by area wins, and on a tie the first one stays. If every
                // area is 0, index 0 is returned.
                var largest_contour_index = 0;
                var largest_area = 0.0;
                for (var i = 0; i < contours.Size; i++)
                {
                    var a = CvInvoke.ContourArea(contours[i], false);  //  Find the area of contour
                    if (a > largest_area)
                    {
                        largest_area = a;
                        largest_contour_index = i;                //Store the index of largest contour
                    }
                }
                var resultList = contours[largest_contour_index];
                return resultList.ToArray();
            }
        }

        /// <summary>
        /// Writes the scaled points back into the passed array, then returns a new, possibly
        /// shorter array.
        /// </summary>
        private Point[] ScalePerimeter(Point[] perimeter, double scalingFactor)
        {
            for (int i = 0; i < perimeter.Length; i++)
            {
                perimeter[i] = ScalePoint(perimeter[i], scalingFactor);
            }
            //Does the scaling create duplicate entries next to each other? if so remove them
            return RemoveAdjacentDuplicates(perimeter);
        }

        /// <summary>
        /// Only consecutive repeats are removed: [(0,0),(0,0),(1,0),(0,0)] becomes
        /// [(0,0),(1,0),(0,0)], so a last point equal to the first is kept.
        /// </summary>
        private static Point[] RemoveAdjacentDuplicates(Point[] points)
        {
            var result = new List<Point>(points.Length);
            foreach (var point in points)
            {
                if (result.Count == 0 || result[result.Count - 1] != point)
                {
                    result.Add(point);
                }
            }
            return result.ToArray();
        }

        private Point ScalePoint(Point originalPoint, double scalingFactor)
        {
            // Math.Round defaults to rounding halves to even. With factor 0.5, X=5 gives 2.5,
            // which rounds to 2, and X=7 gives 3.5, which rounds to 4.
            var newX = (int)Math.Round(originalPoint.X * scalingFactor);
            var newY = (int)Math.Round(originalPoint.Y * scalingFactor);
            var result = new Point(newX, newY);
            return result;
        }

        private static List<Point[]> TranslatePerimeterToOrigin(IEnumerable<Point[]> points,
            Rectangle perimeterBounds)
        {
            // Subtracting the bounds' X and Y moves their shared top-left corner to 0,0.
            var result = points
                .Select(perimeter => perimeter.Translate(-perimeterBounds.X, -perimeterBounds.Y))
                .ToList();
            return result;
        }
    }
}
