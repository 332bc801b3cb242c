/*
 * Sixteen shuttering modes, Beam (0) to Unknown (15). OverwriteShutteringMode parses settings text
 * by member name, so renaming a member changes which strings match.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ShutteringMode
    {
        Beam,
        FastIfAvailable,
        FastOnly,
        MinimizeCOMA,
        NoShuttering,
        Normal,
        PostColumn,
        PreColumn,
        PreExposure,
        PreExposureWithPauseDuringReadout,
        PrePostColumn,
        ScanOptimizedShutter,
        Screen,
        SlowOnly,
        Unique,
        Unknown
    }
}
