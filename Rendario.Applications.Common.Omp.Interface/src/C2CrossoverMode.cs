/*
 * Crossover modes; the default value 0 is AutoMaximumCrossover.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum C2CrossoverMode
    {
        AutoMaximumCrossover,
        HalfCrossover,
        MaximumCrossover
    }
}
