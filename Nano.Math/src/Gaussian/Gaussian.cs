namespace Nano.Math.Gaussian
{
    public static class Gaussian
    {
        /// <summary>
        /// Height a at the centre mu, falling off with standard deviation sigma.
        /// </summary>
        public static double Value(double x, double a, double mu, double sigma)
        {
            double d = (x - mu) / sigma;
            return a * System.Math.Exp(-0.5 * d * d);
        }
    }
}
