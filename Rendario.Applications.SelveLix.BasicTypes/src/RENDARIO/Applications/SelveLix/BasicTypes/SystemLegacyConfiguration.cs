/*
 * Holds five mutable coefficients A to E behind ISystemLegacyConfiguration; the parameterless
 * constructor sets all five to NaN.
 */
namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class SystemLegacyConfiguration : ISystemLegacyConfiguration
    {
        public SystemLegacyConfiguration(double a, double b, double c, double d, double e)
        {
            A = a;
            B = b;
            C = c;
            D = d;
            E = e;
        }

        public SystemLegacyConfiguration() : this(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN)
        {
        }
        public double A { get; set; }
        public double B { get; set; }
        public double C { get; set; }
        public double D { get; set; }
        public double E { get; set; }

        /// <summary>
        /// The value is computed from the current properties on each read, so setting a coefficient
        /// later changes the result.
        /// </summary>
        public bool IsCalibrated => !double.IsNaN(A) && !double.IsNaN(B) && !double.IsNaN(C) && !double.IsNaN(D) && double.IsNaN(E);
    }
}
