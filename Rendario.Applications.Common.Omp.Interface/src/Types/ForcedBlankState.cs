/*
 * Forced blank state; Externally is 0, so it is the default.
 */
namespace Rendario.Applications.Common.Omp.Interface.Types
{
    public enum ForcedBlankState
    {
        Externally,
        Off,
        On
    }
}
