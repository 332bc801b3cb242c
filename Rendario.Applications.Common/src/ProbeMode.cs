/*
 * Lists two probe modes; ProbeModeMicroprobe is an alias of Microprobe, value zero.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ProbeMode
    {
        Microprobe,
        Nanoprobe,
        ProbeModeMicroprobe = Microprobe
    }
}
