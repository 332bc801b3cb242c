/*
 * Fits the plane once, in the constructor, by Cramer's rule on differences from the first point,
 * then evaluates it at any point with GetZ. All coordinates are converted to meters first.
 */
using Rendario.Types;

namespace Rendario.Applications.Common.TilingMath
{
    /// <summary>
    /// The plane z = a*x + b*y + c through three points (x, y, z), all in meters.
    /// </summary>
    public class Plane
    {
        private readonly double a;
        private readonly double b;
        private readonly double c;

        public Plane(PointLength p1, Length z1, PointLength p2, Length z2, PointLength p3, Length z3)
        {
            double x1 = p1.XMeters, y1 = p1.YMeters, x2 = p2.XMeters, y2 = p2.YMeters, x3 = p3.XMeters, y3 = p3.YMeters;
            // det is twice the signed area of the triangle. Collinear or repeated points give det
            // = 0, which makes a and b infinite or NaN.
            double det = (x2 - x1) * (y3 - y1) - (x3 - x1) * (y2 - y1);
            a = ((z2.GetValue(LinearUnit.Meters) - z1.GetValue(LinearUnit.Meters)) * (y3 - y1) - (z3.GetValue(LinearUnit.Meters) - z1.GetValue(LinearUnit.Meters)) * (y2 - y1)) / det;
            b = ((x2 - x1) * (z3.GetValue(LinearUnit.Meters) - z1.GetValue(LinearUnit.Meters)) - (x3 - x1) * (z2.GetValue(LinearUnit.Meters) - z1.GetValue(LinearUnit.Meters))) / det;
            // For example, points (0,0) with z=1, (1,0) with z=3 and (0,1) with z=2 give det=1,
            // a=2, b=1 and c=1.
            c = z1.GetValue(LinearUnit.Meters) - a * x1 - b * y1;
        }

        public Length GetZ(PointLength point)
        {
            return new Length(a * point.XMeters + b * point.YMeters + c, LinearUnit.Meters);
        }
    }
}
