/*
 * Holds a segment between two points and the coefficients of the infinite line through them. It
 * tests whether that line meets another segment's line at a point inside this segment's bounds.
 */
using System;
using System.Collections.Generic;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    public partial class LineSegment
    {
        public double A { get; private set; }
        public double B { get; private set; }
        public double C { get; private set; }

        public double X1 { get; private set; }
        public double X2 { get; private set; }
        public double Y1 { get; private set; }
        public double Y2 { get; private set; }

        public LineSegment(double x1, double y1, double x2, double y2)
        {
            Initialise(x1, y1, x2, y2);
        }

        public LineSegment(IList<PointSingle> points)
        {
            if (points == null) { throw new ArgumentNullException("points", "Points cannot be null"); }
            if (points.Count != 2) { throw new ArgumentOutOfRangeException("points", "Points should contain 2 elements in the array"); }

            Initialise(points[0], points[1]);
        }

        private void Initialise(PointSingle p1, PointSingle p2)
        {
            Initialise(p1.X, p1.Y, p2.X, p2.Y);
        }

        private void Solve()
        {
            // The line through both ends is A*x + B*y = C; for example, (0,0) to (2,2) gives A =
            // 2, B = -2, C = 0.
            A = Y2 - Y1;
            B = X1 - X2;
            C = A*X1 + B*Y1;
        }

        public bool IntersetsWithinSegment(LineSegment otherLine)
        {
            double x, y;
            if (!Intersects(otherLine, out x, out y))
            {
                return false;
            }
            // Only this segment's bounds are checked. A caller that needs the point inside both
            // segments must also call this the other way round, as QuadCompositionalRange does.
            return IsPointInLineRange(x, y);
        }
        public bool IsPointInLineRange(double x, double y)
        {
            // An inclusive bounding-box test that works for either end order. For a point already
            // on the line, passing it means the point lies on the segment.
            return (x >= X1 && x <= X2 || x >= X2 && x <= X1) && (y >= Y1 && y <= Y2 || y >= Y2 && y <= Y1);
        }
    }
}
