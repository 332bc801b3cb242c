namespace Rendario.Applications.Common.Omp.Interface
{
    public enum CorrectionMode
    {
        None,
        Off,
        Dark,
        Gain,
        DarkGain,
        Defects,
        Full,
        GainRef,
        NonUniformityOnly
    }
}
