using System.ComponentModel;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction
{
    /// <summary>
    /// The TEM instrument modes. Callers name them in capitals (TEM) and in Pascal case (Tem):
    /// both names stand for the same value.
    /// </summary>
    public enum InstrumentMode
    {
        [Description("Unknown")] Unknown,
        [Description("TEM")] TEM,
        [Description("EFTEM")] EFTEM,
        [Description("STEM")] STEM,
        [Description("Diffraction")] Diffraction,
        Tem = TEM,
        Eftem = EFTEM,
        Stem = STEM
    }

    public enum MagnificationRange
    {
        LowMag,
        Mi,
        SA,
        Mh,
        LAD,
        D
    }

    public enum ProbeModeTem
    {
        Microprobe,
        Nanoprobe
    }

    public enum MagnificationSeries
    {
        TypeA,
        TypeB,
        TypeC,
        TypeD
    }

    public enum StemMagnificationMode
    {
        Imaging,
        Diffraction
    }
}
