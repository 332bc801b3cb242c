/*
 * Lists instrument modes. Stem aliases STEM (2), and both Tem and InstrumentModeTEM alias TEM (3).
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum InstrumentMode
    {
        Imaging,
        NanoProbe,
        STEM,
        Stem = STEM,
        TEM,
        Tem = TEM,
        InstrumentModeTEM = TEM
    }
}
