/*
 * Computes the area moments, up to third order, of the polygon outlined by a list of points, and
 * derives a centroid from them. ComputeMoments accumulates the polygon sums edge by edge, closing
 * the outline from the last point back to the first. ComputeCentroid uses those moments, but
 * switches to the bounding-box centre or the plain point average when the outline is one pixel
 * thin or encloses no area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Welteren.Utils.Common.Geometry
{
    public class MomentsPerimeterFactory
    {
        /// <summary>
        /// Raw moments about the origin; M00 is the enclosed area, and M10/M00, M01/M00 give the
        /// centroid.
        /// </summary>
        public class PerimeterMoments
        {
            public double M00;
            public double M10;
            public double M01;
            public double M20;
            public double M11;
            public double M02;
            internal double M30;
            internal double M21;
            internal double M12;
            internal double M03;
        }

        public static PerimeterMoments ComputeMoments(IList<Point> points)
        {
            if ((points == null) || (points.Any() == false))
                return null;

            var r = new PerimeterMoments();

            double a00 = 0, a10 = 0, a01 = 0, a20 = 0, a11 = 0, a02 = 0, a30 = 0, a21 = 0, a12 = 0, a03 = 0;
            double xi, yi, xi2, yi2, xi_1, yi_1, xi_12, yi_12, dxy, xii_1, yii_1;
            var n = points.Count;

            // Starting with the last point as the previous vertex makes the first iteration handle
            // the closing edge.
            xi_1 = points[n - 1].X;
            yi_1 = points[n - 1].Y;

            xi_12 = xi_1 * xi_1;
            yi_12 = yi_1 * yi_1;

            for (var i = 0; i < n; i++)
            {
                xi = points[i].X;
                yi = points[i].Y;

                xi2 = xi * xi;
                yi2 = yi * yi;
                // Cross product of consecutive vertices: twice the signed area of the triangle
                // they form with the origin, its sign set by winding order.
                dxy = xi_1 * yi - xi * yi_1;
                xii_1 = xi_1 + xi;
                yii_1 = yi_1 + yi;

                // For the square (0,0),(2,0),(2,2),(0,2) only the last two edges contribute, with
                // dxy 4 each, so a00 is 8 and M00 becomes 4; a10 and a01 are both 24, giving M10 =
                // M01 = 4 and a centroid of (1,1).
                a00 += dxy;
                a10 += dxy * xii_1;
                a01 += dxy * yii_1;
                a20 += dxy * (xi_1 * xii_1 + xi2);
                a11 += dxy * (xi_1 * (yii_1 + yi_1) + xi * (yii_1 + yi));
                a02 += dxy * (yi_1 * yii_1 + yi2);
                a30 += dxy * xii_1 * (xi_12 + xi2);
                a03 += dxy * yii_1 * (yi_12 + yi2);
                a21 += dxy * (xi_12 * (3 * yi_1 + yi) + 2 * xi * xi_1 * yii_1 + xi2 * (yi_1 + 3 * yi));
                a12 += dxy * (yi_12 * (3 * xi_1 + xi) + 2 * yi * yi_1 * xii_1 + yi2 * (xi_1 + 3 * xi));
                xi_1 = xi;
                yi_1 = yi;
                xi_12 = xi2;
                yi_12 = yi2;
            }

            if (Math.Abs(a00) > double.Epsilon)
            {
                double db1_2, db1_6, db1_12, db1_24, db1_20, db1_60;

                // The constants are 1/2, 1/6, 1/12, 1/24, 1/20 and 1/60; negating them for a
                // negative sum makes the moments positive for either winding, and zero area leaves
                // every moment at 0.
                if (a00 > 0)
                {
                    db1_2 = 0.5;
                    db1_6 = 0.16666666666666666;
                    db1_12 = 0.08333333333333333;
                    db1_24 = 0.041666666666666664;
                    db1_20 = 0.05;
                    db1_60 = 0.016666666666666666;
                }
                else
                {
                    db1_2 = -0.5;
                    db1_6 = -0.16666666666666666;
                    db1_12 = -0.08333333333333333;
                    db1_24 = -0.041666666666666664;
                    db1_20 = -0.05;
                    db1_60 = -0.016666666666666666;
                }

                r.M00 = a00 * db1_2;
                r.M10 = a10 * db1_6;
                r.M01 = a01 * db1_6;
                r.M20 = a20 * db1_12;
                r.M11 = a11 * db1_24;
                r.M02 = a02 * db1_12;
                r.M30 = a30 * db1_20;
                r.M21 = a21 * db1_60;
                r.M12 = a12 * db1_60;
                r.M03 = a03 * db1_20;
            }
            return r;
        }

        public static PointDouble ComputeCentroid(IList<Point> points)
        {
            var bounds = points.GetBounds();
            // GetBounds counts pixels inclusively, so width 1 means every X is equal: points (5,3)
            // to (5,7) give bounds (5,3,1,5) and centroid (5.5,5.5). Null or empty input gets a
            // zero rectangle here and returns (0,0).
            if ((bounds.Width <= 1) || (bounds.Height <= 1))
            {
                return new PointDouble(
                    bounds.X + bounds.Width / 2.0,
                    bounds.Y + bounds.Height / 2.0);
            }
            var moments = ComputeMoments(points);
            // Zero area, as with collinear points, would divide by zero, so the mean of the points
            // is used instead.
            if (Math.Abs(moments.M00) < .0000000001)
            {
                return ComputeCentroidFromColinearPoints(points);
            }
            double cx = moments.M10 / moments.M00;
            double cy = moments.M01 / moments.M00;
            return new PointDouble(cx, cy);
        }

        private static PointDouble ComputeCentroidFromColinearPoints(IList<Point> points)
        {
            var x = points.Select(p => (double) p.X).Average();
            var y = points.Select(p => (double) p.Y).Average();

            return new PointDouble(x, y);
        }
    }
}
