/*
 * Distance helpers for Point, PointF and PointDouble, all built on Square.
 */
using System;
using System.Drawing;

namespace Welteren.Utils.Common.Geometry
{
    public static class PointExtensions
    { 

        public static double Square(double x) 
        {
            return x * x;
        }

        /// <summary>
        /// Skips the square root, which is enough for comparing or ranking distances.
        /// </summary>
        public static double DistanceSquaredFrom(this PointDouble pd, Point p)
        {
            return Square(p.X - pd.X) + Square(p.Y - pd.Y);
        }

        public static double DistanceFrom(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt(Square(x1 - x2) + Square(y1 - y2));
        }

        public static double DistanceFrom(this Point p1, Point p2)
        { 
            return DistanceFrom(p1.X, p1.Y, p2.X, p2.Y);
        }

        public static double DistanceFrom(this PointF p1, PointF p2)
        {
            return DistanceFrom(p1.X, p1.Y, p2.X, p2.Y);
        }

        /// <summary>
        /// Manhattan distance: (1,2) to (4,6) gives 3 + 4 = 7, where DistanceFrom gives 5.
        /// </summary>
        public static int L1Distance(this Point p1, Point p2)
        {
            return Math.Abs(p1.X - p2.X) + Math.Abs(p1.Y - p2.Y);
        }
    }
}
