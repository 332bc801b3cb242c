namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions.CompositionalFlattener
{
    internal partial class FourCompositions
    {
        /// <summary>
        /// Places three components in the unit right triangle (0,0), (1,0), (1,1), in that order,
        /// so that after the rotations each component sits on its own corner of the square. The
        /// weight is the share of the composition the three components hold.
        /// </summary>
        private static RightTriangleCoord FlattenToTriangle(double a, double b, double c)
        {
            var rtc = default(RightTriangleCoord);
            rtc.weight = a + b + c;
            rtc.x = (b + c) / rtc.weight;
            rtc.y = c / rtc.weight;
            return rtc;
        }
    }
}
