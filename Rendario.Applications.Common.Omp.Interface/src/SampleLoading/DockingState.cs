/*
 * Docking states reported by a cassette; Docked is 0 and the default.
 */
namespace Rendario.Applications.Common.Omp.Interface.SampleLoading
{
    public enum DockingState
    {
        Docked,
        PrepareForDocking,
        Undefined,
        Undocked,
        WithoutSampleLoader
    }
}
