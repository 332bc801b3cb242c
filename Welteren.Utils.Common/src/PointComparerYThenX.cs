/*
 * Orders points row by row, by Y first and then by X, so (5,1) sorts before (0,2).
 */
using System.Collections.Generic;
using System.Drawing;

namespace Welteren.Utils.Common
{
    public class PointComparerYThenX :IComparer<Point>
    {
        public int Compare(Point p1, Point p2)
        {
            if (p1.Y != p2.Y)
                return p1.Y - p2.Y;
                           
            return p1.X - p2.X;
        }
    }
}
