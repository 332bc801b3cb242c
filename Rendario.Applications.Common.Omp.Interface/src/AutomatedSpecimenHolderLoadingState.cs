/*
 * Loading states of the automated specimen holder; the default value 0 is ActivateClipper.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum AutomatedSpecimenHolderLoadingState
    {
        ActivateClipper,
        Error,
        Idle,
        Loading,
        Unloading
    }
}
