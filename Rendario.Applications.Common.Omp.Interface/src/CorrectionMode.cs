namespace Rendario.Applications.Common.Omp.Interface
{
    public enum CorrectionMode
    {
        None,
        Off,
        Dark,
        DarkGain,
        /// <summary>Gain correction, which the server applies together with the dark correction.</summary>
        Gain = DarkGain,
        Defects,
        Full,
        GainRef,
        NonUniformityOnly
    }
}
