/*
 * Stores a segment's end points and finds where its line crosses another segment's line by solving
 * the two equations Ax + By = C with Cramer's rule.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    public partial class LineSegment
    {
        private void Initialise(double x1, double y1, double x2, double y2)
        {
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
            // Solve is called only after all four coordinates are stored, so whatever it derives
            // sees the new end points.
            Solve();
        }

        /// <summary>
        /// Where the two infinite lines Ax + By = C cross; false when they are parallel.
        /// </summary>
        public bool Intersects(LineSegment otherLine, out double x, out double y)
        {
            double det = A * otherLine.B - otherLine.A * B;
            if (det == 0)
            {
                x = double.NaN;
                y = double.NaN;
                return false;
            }

            // Example: x + y = 2 and x − y = 0 give det = 1·(−1) − 1·1 = −2, x = (−1·2 − 1·0) / −2
            // = 1 and y = (1·0 − 1·2) / −2 = 1.
            x = (otherLine.B * C - B * otherLine.C) / det;
            y = (A * otherLine.C - otherLine.A * C) / det;
            return true;
        }
    }
}
