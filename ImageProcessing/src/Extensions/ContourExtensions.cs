/*
 * Shifts contour points by a fixed offset, exposes an Emgu CV point vector as a read-only
 * collection, and measures contour perimeters. The translate overloads chain downward. A vector of
 * vectors is split into single vectors, and each vector is copied to a managed array. The array
 * overload then builds a new shifted array, so the input points are left unchanged.
 */
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Util;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ImageProcessing.Extensions
{
    public static class ContourExtensions
    {
        /// <summary>
        /// Produces one translated point list per contour, in the same order as the vector's
        /// elements. An empty vector gives an empty list.
        /// </summary>
        public static IList<IList<Point>> Translate(this VectorOfVectorOfPoint p, int deltaX, int deltaY)
        {
            var result = new List<IList<Point>>();
            for (int i = 0; i < p.Size; ++i)
            {
                result.Add(Translate(p[i], deltaX, deltaY));
            }
            return result;
        }

        public static IReadOnlyCollection<Point> AsReadOnlyCollection(this VectorOfPoint p)
        {
            return new VectorOfPointCollection(p);
        }

        public static IList<Point> Translate(this VectorOfPoint p, int deltaX, int deltaY)
        {
            return Translate(p.ToArray(), deltaX, deltaY);
        }

        /// <summary>
        /// Example: point (10, 20) with deltaX 5 and deltaY -3 becomes (15, 17). The result has
        /// exactly Count elements, filled by index.
        /// </summary>
        public static Point[] Translate(this ICollection<Point> points, int deltaX, int deltaY)
        {
            Point[] translatedPoints = new Point[points.Count];
            points.ForEachWithIndex((p, i) => translatedPoints[i] = new Point(p.X + deltaX, p.Y + deltaY));
            return translatedPoints;
        }


        /// <summary>
        /// Measures a closed perimeter with OpenCV, so the segment from the last point back to the
        /// first is included. A null array gives 0 and a single point gives 1; neither of these
        /// calls into OpenCV.
        /// </summary>
        [Obsolete]
        public static double ContourLengthOpenCv(this Point[] perimeter)
        {
            if (perimeter == null)
            {
                return 0;
            }
            if (perimeter.Length == 1)
            {
                return 1;
            }
            using (VectorOfPoint c = new VectorOfPoint(perimeter))
                return CvInvoke.ArcLength(c, true);
        }

        public static double ContourLength(this Point[] points)
        {
            return points.GetPerimeterLength();
        }
    }

    /// <summary>
    /// Wraps the vector without copying or disposing it. Count follows the vector's current Size,
    /// while each enumeration walks an array snapshot taken when iteration begins.
    /// </summary>
    class VectorOfPointCollection : IReadOnlyCollection<Point>
    {
        private VectorOfPoint _p;

        public VectorOfPointCollection(VectorOfPoint p)
        {
            _p = p;
        }

        public int Count => this._p.Size;

        public IEnumerator<Point> GetEnumerator()
        {
            Point[] points = _p.ToArray();
            foreach (Point p in points)
            {
                yield return p;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _p.ToArray().GetEnumerator();
        }
    }
}
