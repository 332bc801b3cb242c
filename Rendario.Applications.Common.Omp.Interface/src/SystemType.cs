/*
 * System throughput class: HighThroughput (0, the default) or LowThroughput.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum SystemType
    {
        HighThroughput,
        LowThroughput
    }
}
