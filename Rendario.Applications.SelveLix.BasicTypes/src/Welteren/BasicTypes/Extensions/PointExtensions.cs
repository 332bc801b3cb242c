/*
 * Euclidean distance between two points for both point types and for raw coordinates; a null
 * PointSingle counts as the origin, so (3, 4) against null gives 5.
 */
using Welteren.Utils.Common.Geometry;
using System;

namespace Welteren.BasicTypes.Extensions
{
    public static class PointExtensions
    {
        public static double DistanceFrom(this PointSingle p1, PointSingle p2)
        {
            if (p1 == null || p2 == null)
            {
                // Each null point is replaced by (0, 0) before computing.
                return DistanceFrom(p1?.X ?? 0, p1?.Y ?? 0, p2?.X ?? 0, p2?.Y ?? 0);
            }

            return DistanceFrom(p1.X, p1.Y, p2.X, p2.Y);
        }

        public static double DistanceFrom(this System.Drawing.PointF p1, System.Drawing.PointF p2)
        {
            return DistanceFrom(p1.X, p1.Y, p2.X, p2.Y);
        }

        public static double DistanceFrom(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt(Square(x1 - x2) + Square(y1 - y2));
        }

        public static double Square(double x)
        {
            return x * x;
        }
    }
}
