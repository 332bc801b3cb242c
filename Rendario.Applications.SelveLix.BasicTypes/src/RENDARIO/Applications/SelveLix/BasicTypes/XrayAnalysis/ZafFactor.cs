/*
 * Stores the atomic number, absorption and fluorescence corrections, taken in that z, a, f order
 * by the constructor.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    /// <summary>
    /// Unmanaged raw Zaf factor
    /// </summary>
    public class ZafFactor
    {
        /// <summary>
        /// Computed on each read as Z × A × F. For example, Z = 1.02, A = 0.95 and F = 1.0 give
        /// 0.969.
        /// </summary>
        public double ZafCorrection => AtomicNumberCorrection * AbsorptionCorrection * FluorescenceCorrection;
        public double FluorescenceCorrection { get; private set; }

        public double AbsorptionCorrection { get; private set; }

        public double AtomicNumberCorrection { get; private set; }

        public ZafFactor(double z, double a, double f)
        {
            AtomicNumberCorrection = z;
            AbsorptionCorrection = a;
            FluorescenceCorrection = f;
        }

        public override string ToString()
        {
            return string.Format("{0} : Z={1}, A={2}, F={3}", ZafCorrection, AtomicNumberCorrection, AbsorptionCorrection, FluorescenceCorrection);
        }
    }
}
