// Stand-in for Emgu.CV's CvInvoke: the OpenCV functions the image-processing parts call, each handed on to OpenCvSharp's Cv2.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using Cv = OpenCvSharp;
using Cv2 = OpenCvSharp.Cv2;

namespace Emgu.CV
{
    public static class CvInvoke
    {
        private static Cv.Point[] Points(IInputArray a)
        {
            if (a is VectorOfPoint v) return v.CvPoints;
            var m = Arr.In(a);
            using (var asInt = new Cv.Mat())
            {
                // Any array other than a VectorOfPoint is converted to 32-bit integer points.
                // Float points are rounded first (2.6 becomes 3) before ContourArea, ArcLength,
                // PointPolygonTest, BoundingRectangle or MinAreaRect sees them, while Emgu hands
                // float points to OpenCV unchanged.
                m.ConvertTo(asInt, Cv.MatType.CV_32SC2);
                asInt.GetArray(out Cv.Point[] points);
                return points;
            }
        }

        private static Cv.Point2f[] Points(PointF[] points) => points.Select(p => new Cv.Point2f(p.X, p.Y)).ToArray();

        private static void Run(IOutputArray dst, Action<Cv.Mat> op)
        {
            op(Arr.Out(dst));
            Arr.Written(dst);
        }

        public static int CountNonZero(IInputArray src) => Cv2.CountNonZero(Arr.In(src));

        /// <summary>
        /// Emgu accepts any IOutputArray for contours. Here it is cast to VectorOfVectorOfPoint, so
        /// a Mat or other array throws InvalidCastException.
        /// </summary>
        public static void FindContours(IInputOutputArray image, IOutputArray contours, IOutputArray hierarchy,
            RetrType mode, ChainApproxMethod method, Point offset = default(Point))
        {
            Cv2.FindContours(Arr.In(image), out Cv.Point[][] found, out Cv.HierarchyIndex[] h,
                (Cv.RetrievalModes)mode, (Cv.ContourApproximationModes)method, Arr.Pt(offset));
            ((VectorOfVectorOfPoint)contours).Set(found);
            if (hierarchy != null)
            {
                var m = Arr.Out(hierarchy);
                m.Create(1, h.Length, Cv.MatType.CV_32SC4);
                for (int i = 0; i < h.Length; i++) m.Set(0, i, new Cv.Vec4i(h[i].Next, h[i].Previous, h[i].Child, h[i].Parent));
                Arr.Written(hierarchy);
            }
        }

        public static void DrawContours(IInputOutputArray image, IInputArrayOfArrays contours, int contourIdx, MCvScalar color,
            int thickness = 1, LineType lineType = LineType.EightConnected, IInputArray hierarchy = null, int maxLevel = int.MaxValue,
            Point offset = default(Point))
        {
            // As in FindContours, contours must be a VectorOfVectorOfPoint here, while Emgu takes
            // any array of arrays.
            var points = ((VectorOfVectorOfPoint)contours).CvPoints;
            Cv.HierarchyIndex[] h = null;
            if (hierarchy != null)
            {
                var m = Arr.In(hierarchy);
                h = new Cv.HierarchyIndex[m.Cols];
                for (int i = 0; i < h.Length; i++)
                {
                    var v = m.Get<Cv.Vec4i>(0, i);
                    h[i] = new Cv.HierarchyIndex(v.Item0, v.Item1, v.Item2, v.Item3);
                }
            }
            Cv2.DrawContours(Arr.Out(image), points, contourIdx, color.ToScalar(), thickness, (Cv.LineTypes)lineType, h, maxLevel, Arr.Pt(offset));
            Arr.Written(image);
        }

        public static int ConnectedComponents(IInputArray image, IOutputArray labels, LineType connectivity = LineType.EightConnected,
            DepthType labelType = DepthType.Cv32S)
        {
            int count = 0;
            Run(labels, l => count = Cv2.ConnectedComponents(Arr.In(image), l, (Cv.PixelConnectivity)connectivity, Arr.Type(labelType, 1)));
            return count;
        }

        public static Mat GetStructuringElement(ElementShape shape, Size ksize, Point anchor) =>
            new Mat(Cv2.GetStructuringElement((Cv.MorphShapes)shape, Arr.Size(ksize), Arr.Pt(anchor)));

        public static int FloodFill(IInputOutputArray src, IInputOutputArray mask, Point seedPoint, MCvScalar newVal, out Rectangle rect,
            MCvScalar loDiff, MCvScalar upDiff, Connectivity connectivity = Connectivity.FourConnected, FloodFillType flags = FloodFillType.Default)
        {
            int all = (int)connectivity | (int)flags;
            int area;
            Cv.Rect r;
            if (mask == null)
                area = Cv2.FloodFill(Arr.Out(src), Arr.Pt(seedPoint), newVal.ToScalar(), out r, loDiff.ToScalar(), upDiff.ToScalar(), (Cv.FloodFillFlags)all);
            else
            {
                area = Cv2.FloodFill(Arr.Out(src), Arr.Out(mask), Arr.Pt(seedPoint), newVal.ToScalar(), out r, loDiff.ToScalar(), upDiff.ToScalar(), (Cv.FloodFillFlags)all);
                Arr.Written(mask);
            }
            Arr.Written(src);
            rect = Arr.Rect(r);
            return area;
        }

        public static double Threshold(IInputArray src, IOutputArray dst, double threshold, double maxValue, ThresholdType thresholdType)
        {
            double result = 0;
            Run(dst, d => result = Cv2.Threshold(Arr.In(src), d, threshold, maxValue, (Cv.ThresholdTypes)thresholdType));
            return result;
        }

        public static void Subtract(IInputArray src1, IInputArray src2, IOutputArray dst, IInputArray mask = null, DepthType dtype = DepthType.Default) =>
            Run(dst, d => Cv2.Subtract(Arr.In(src1), Arr.In(src2), d, Arr.In(mask), (int)dtype));

        public static double ContourArea(IInputArray contour, bool oriented = false) => Cv2.ContourArea(Points(contour), oriented);

        public static Rectangle BoundingRectangle(IInputArray points) => Arr.Rect(Cv2.BoundingRect(Points(points)));

        public static Rectangle BoundingRectangle(Point[] points) => Arr.Rect(Cv2.BoundingRect(points.Select(Arr.Pt)));

        public static void BitwiseAnd(IInputArray src1, IInputArray src2, IOutputArray dst, IInputArray mask = null) =>
            Run(dst, d => Cv2.BitwiseAnd(Arr.In(src1), Arr.In(src2), d, Arr.In(mask)));

        public static void BitwiseXor(IInputArray src1, IInputArray src2, IOutputArray dst, IInputArray mask = null) =>
            Run(dst, d => Cv2.BitwiseXor(Arr.In(src1), Arr.In(src2), d, Arr.In(mask)));

        public static void BitwiseNot(IInputArray src, IOutputArray dst, IInputArray mask = null) =>
            Run(dst, d => Cv2.BitwiseNot(Arr.In(src), d, Arr.In(mask)));

        public static void BilateralFilter(IInputArray src, IOutputArray dst, int d, double sigmaColor, double sigmaSpace,
            BorderType borderType = BorderType.Default) =>
            Run(dst, o => Cv2.BilateralFilter(Arr.In(src), o, d, sigmaColor, sigmaSpace, (Cv.BorderTypes)borderType));

        /// <summary>Copies src into dst where mask is non-zero.</summary>
        public static void cvCopy(IInputArray src, IOutputArray des, IInputArray mask)
        {
            var d = Arr.Out(des);
            if (mask == null) Arr.In(src).CopyTo(d); else Arr.In(src).CopyTo(d, Arr.In(mask));
            Arr.Written(des);
        }

        public static void MinMaxLoc(IInputArray arr, ref double minVal, ref double maxVal, ref Point minLoc, ref Point maxLoc, IInputArray mask = null)
        {
            var m = Arr.In(arr);
            // A multi-channel array is reshaped to one channel here, so all channels are searched
            // together. Locations then count interleaved columns: the maximum in channel 2 of
            // pixel column 4 of a three-channel image comes back as x = 4 * 3 + 2 = 14. OpenCV, as
            // called by Emgu, rejects multi-channel input instead.
            if (m.Channels() > 1) m = m.Reshape(1);
            Cv2.MinMaxLoc(m, out minVal, out maxVal, out Cv.Point min, out Cv.Point max, Arr.In(mask));
            minLoc = Arr.Pt(min);
            maxLoc = Arr.Pt(max);
        }

        public static void DistanceTransform(IInputArray src, IOutputArray dst, IOutputArray labels, DistType distanceType, int maskSize,
            DistLabelType labelType = DistLabelType.CComp)
        {
            if (labels == null)
                Run(dst, d => Cv2.DistanceTransform(Arr.In(src), d, (Cv.DistanceTypes)distanceType, (Cv.DistanceTransformMasks)maskSize));
            else
            {
                Run(dst, d => Cv2.DistanceTransformWithLabels(Arr.In(src), d, Arr.Out(labels), (Cv.DistanceTypes)distanceType,
                    (Cv.DistanceTransformMasks)maskSize, (Cv.DistanceTransformLabelTypes)labelType));
                Arr.Written(labels);
            }
        }

        public static double PointPolygonTest(IInputArray contour, PointF pt, bool measureDist) =>
            Cv2.PointPolygonTest(Points(contour), new Cv.Point2f(pt.X, pt.Y), measureDist);

        private static RotatedRect Rotated(Cv.RotatedRect r) =>
            new RotatedRect(new PointF(r.Center.X, r.Center.Y), new SizeF(r.Size.Width, r.Size.Height), r.Angle);

        public static RotatedRect MinAreaRect(IInputArray points) => Rotated(Cv2.MinAreaRect(Points(points)));

        public static RotatedRect MinAreaRect(PointF[] points) => Rotated(Cv2.MinAreaRect(Points(points)));

        public static double Kmeans(IInputArray data, int k, IOutputArray bestLabels, MCvTermCriteria termcrit, int attempts,
            KMeansInitType flags, IOutputArray centers = null)
        {
            double compactness = Cv2.Kmeans(Arr.In(data), k, Arr.Out(bestLabels), termcrit.ToCriteria(), attempts, (Cv.KMeansFlags)flags, Arr.Out(centers));
            Arr.Written(bestLabels);
            Arr.Written(centers);
            return compactness;
        }

        public static void Watershed(IInputArray image, IInputOutputArray markers)
        {
            Cv2.Watershed(Arr.In(image), Arr.Out(markers));
            Arr.Written(markers);
        }

        public static void Resize(IInputArray src, IOutputArray dst, Size dsize, double fx = 0, double fy = 0, Inter interpolation = Inter.Linear) =>
            Run(dst, d => Cv2.Resize(Arr.In(src), d, Arr.Size(dsize), fx, fy, (Cv.InterpolationFlags)interpolation));

        public static void Normalize(IInputArray src, IOutputArray dst, double alpha = 1, double beta = 0, NormType normType = NormType.L2,
            DepthType dType = DepthType.Default, IInputArray mask = null) =>
            Run(dst, d => Cv2.Normalize(Arr.In(src), d, alpha, beta, (Cv.NormTypes)normType, (int)dType, Arr.In(mask)));

        public static Moments Moments(IInputArray arr, bool binaryImage = false) =>
            new Moments(arr is VectorOfPoint v ? Cv2.Moments(v.CvPoints, binaryImage) : Cv2.Moments(Arr.In(arr), binaryImage));

        public static CircleF MinEnclosingCircle(PointF[] points)
        {
            Cv2.MinEnclosingCircle(Points(points), out Cv.Point2f center, out float radius);
            return new CircleF(new PointF(center.X, center.Y), radius);
        }

        public static PointF[] ConvexHull(PointF[] points, bool clockwise = false) =>
            Cv2.ConvexHull(Points(points), clockwise).Select(p => new PointF(p.X, p.Y)).ToArray();

        /// <summary>
        /// returnPoints is ignored, and hull always receives points. Emgu with returnPoints false
        /// gives the hull as indices into the input points.
        /// </summary>
        public static void ConvexHull(IInputArray points, IOutputArray hull, bool clockwise = false, bool returnPoints = true)
        {
            var result = Cv2.ConvexHull(Points(points), clockwise);
            if (hull is VectorOfPoint v) v.Set(result);
            else Run(hull, d => { using (var m = Cv.Mat.FromArray(result)) m.CopyTo(d); });
        }

        public static void MedianBlur(IInputArray src, IOutputArray dst, int ksize) => Run(dst, d => Cv2.MedianBlur(Arr.In(src), d, ksize));

        public static void Max(IInputArray src1, IInputArray src2, IOutputArray dst) => Run(dst, d => Cv2.Max(Arr.In(src1), Arr.In(src2), d));

        /// <summary>
        /// parameters are ignored here, so encoder settings such as JPEG quality never reach
        /// ImWrite. Emgu passes them on to OpenCV.
        /// </summary>
        public static bool Imwrite(string filename, IInputArray image, params KeyValuePair<int, int>[] parameters) =>
            Cv2.ImWrite(filename, Arr.In(image));

        public static void FastNlMeansDenoising(IInputArray src, IOutputArray dst, float h = 3, int templateWindowSize = 7, int searchWindowSize = 21) =>
            Run(dst, d => Cv2.FastNlMeansDenoising(Arr.In(src), d, h, templateWindowSize, searchWindowSize));

        public static void EqualizeHist(IInputArray src, IOutputArray dst) => Run(dst, d => Cv2.EqualizeHist(Arr.In(src), d));

        public static void EdgePreservingFilter(IInputArray src, IOutputArray dst, EdgePreservingFilterFlag flags = EdgePreservingFilterFlag.RecursFilter,
            float sigmaS = 60, float sigmaR = 0.4f) =>
            Run(dst, d => Cv2.EdgePreservingFilter(Arr.In(src), d, (Cv.EdgePreservingMethods)flags, sigmaS, sigmaR));

        public static void DetailEnhance(IInputArray src, IOutputArray dst, float sigmaS = 10, float sigmaR = 0.15f) =>
            Run(dst, d => Cv2.DetailEnhance(Arr.In(src), d, sigmaS, sigmaR));

        public static void CopyMakeBorder(IInputArray src, IOutputArray dst, int top, int bottom, int left, int right, BorderType bordertype,
            MCvScalar value = default(MCvScalar)) =>
            Run(dst, d => Cv2.CopyMakeBorder(Arr.In(src), d, top, bottom, left, right, (Cv.BorderTypes)bordertype, value.ToScalar()));

        public static void ConvertScaleAbs(IInputArray src, IOutputArray dst, double scale, double shift) =>
            Run(dst, d => Cv2.ConvertScaleAbs(Arr.In(src), d, scale, shift));

        public static double ArcLength(IInputArray curve, bool isClosed) => Cv2.ArcLength(Points(curve), isClosed);

        public static void AddWeighted(IInputArray src1, double alpha, IInputArray src2, double beta, double gamma, IOutputArray dst,
            DepthType dtype = DepthType.Default) =>
            Run(dst, d => Cv2.AddWeighted(Arr.In(src1), alpha, Arr.In(src2), beta, gamma, d, (int)dtype));
    }
}
