namespace Welteren.Utils.Common.MathHelpers
{
    public static class DivisionHelper
    {
        /// <summary>
        /// Divides without exception - returns zero in the event of 
        /// division by zero (not NaN, just 0.)
        /// </summary>
        public static double DivideSafely(double numerator, double denominator)
        {
            // Only exact zero gets caught; a tiny nonzero denominator still gives a huge result.
            if (0 == denominator)
                return 0;

            return numerator / denominator;
        }
    }
}
