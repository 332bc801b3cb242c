/*
 * Names the states a gauge can report, including NotInstalled and Unknown.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum GaugeState
    {
        NotInstalled,
        Off,
        On,
        Starting,
        Unknown
    }
}
