/*
 * Derives size measures of a grain or particle from its outline points and area. The long axis
 * comes from the smallest circle that encloses the convex hull, and the equivalent circle diameter
 * comes from the area. The minor axis is that of an ellipse with the same area whose major axis is
 * the long axis. The four-argument overload adds a supplied maximum inscribed circle diameter and
 * repackages the result as GrainSizeMetrics.
 */
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Utils.Common.Geometry;

namespace ImageProcessing
{

    public static class SizeMetricsCalculator
    {
        public static GrainSizeMetrics CalculateSizeMetrics(
            MicronsPerPixel pixelResolution, Point[] perimeter,
            AreaMicronsSquared totalPixelArea, LengthMicrons maximumInscribedCircleDiameter)
        {
            var metrics = CalculateSizeMetrics(pixelResolution, perimeter, totalPixelArea);

            return new GrainSizeMetrics(
                metrics.LongAxis, metrics.EquivalentCircleDiameter, metrics.EquivalentEllipseMinorAxis,
                maximumInscribedCircleDiameter, metrics.ConvexHull);
        }

        public static SizeMetricsBase CalculateSizeMetrics(
            MicronsPerPixel pixelPitch, Point[] perimeter,
            AreaMicronsSquared area)
        {
            // A null or empty outline gives three zero lengths and no hull.
            if (perimeter == null || perimeter.Length == 0)
            {
                return new SizeMetricsBase(LengthMicrons.Zero(), LengthMicrons.Zero(), LengthMicrons.Zero(), null);
            }

            // long axis
            var hull = CvInvoke.ConvexHull(perimeter.ConvertToPerimeterApproximationF());
            CircleF minEnclosingCircle = CvInvoke.MinEnclosingCircle(hull);
            // The added 1 makes a single point measure one pixel; a radius of 4.5 gives 10 pixels.
            double longAxisInPixels = 1 + minEnclosingCircle.Radius * 2;
            LengthMicrons longAxis = longAxisInPixels * pixelPitch;

            // equivalent circle diameter
            LengthMicrons equivalentCircleDiameter = CalculateEquivalentCircleDiameter(area);

            // equivalent ellipse minor axis
            double areaPixels = area.Value / pixelPitch.Value / pixelPitch.Value;
            // Solves area = π·a·b/4 for the minor axis b, with a as the long axis in pixels, then
            // converts to microns. For example, 90 µm² at 3 µm per pixel is 10 pixels, and with a
            // 4-pixel long axis b is about 3.18 pixels.
            LengthMicrons equivalentEllipseMinorAxis = (4.0 * areaPixels) / (System.Math.PI * longAxisInPixels)
                                                       * pixelPitch;

            return new SizeMetricsBase(longAxis, equivalentCircleDiameter, equivalentEllipseMinorAxis, hull);
        }

        private static LengthMicrons CalculateEquivalentCircleDiameter(AreaMicronsSquared totalPixelArea)
        {
            // Diameter of the circle with the same area, 2·sqrt(A/π); 100 µm² gives about 11.28
            // µm.
            return LengthMicrons.Create(2 * System.Math.Sqrt(totalPixelArea.Value / System.Math.PI));
        }

        private static bool IsPerimeterEdgeCase(Point[] perimeter)
        {
            return perimeter.Length <= 2;
        }
    }
}
