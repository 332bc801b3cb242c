namespace Rendario.Applications.Common.Omp.Interface
{
    public enum InstrumentMode
    {
        Imaging,
        NanoProbe,
        STEM,
        Stem,
        TEM,
        Tem,
        InstrumentModeTEM
    }
}
