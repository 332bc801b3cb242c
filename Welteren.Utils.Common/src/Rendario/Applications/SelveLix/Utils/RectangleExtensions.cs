/*
 * Enumerates the integer points inside a rectangle row by row, from Top to Bottom-1 and from Left
 * to Right-1, so the right and bottom edges are excluded.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Rendario.Applications.SelveLix.Utils
{
    public static class RectangleExtensions
    {
        public static IEnumerable<Point> GetAllPoints(this Rectangle r)
        {
            for (var y = r.Top; y < r.Bottom; y++)
            {
                for (var x = r.Left; x < r.Right; x++)
                {
                    yield return new Point(x, y);
                }
            }
        }

        public static Point[] GetAllPointsAsArray(this Rectangle r)
        {
            // Sized Width*Height, which matches the count GetAllPoints yields; for example, a 3x2
            // rectangle fills six slots.
            var pts = new Point[(r.Width * r.Height)];
            var i = 0;
            foreach (var pt in r.GetAllPoints())
            {
                pts[i++] = pt;
            }

            return pts;
        }

        public static IEnumerable<Point> GetAllPoints(this Size s)
        {
            // The rectangle sits at the origin, so the points run from (0,0) to (Width-1,
            // Height-1).
            return new Rectangle
            {
                Width = s.Width,
                Height = s.Height
            }.GetAllPoints();
        }
    }
}
