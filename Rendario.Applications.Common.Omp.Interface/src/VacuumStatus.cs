/*
 * Lists three vacuum states; Off, value zero, is the default.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum VacuumStatus
    {
        Off,
        Preparing,
        ReadyForImaging
    }
}
