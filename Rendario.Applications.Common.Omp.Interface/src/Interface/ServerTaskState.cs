/*
 * Server task states; Cancelled, as 0, is the default value.
 */
namespace Rendario.Applications.Common.Omp.Interface.Interface
{
    public enum ServerTaskState
    {
        Cancelled,
        Finished,
        Idle,
        Inactive,
        Processing,
        UnrecoverableErrorOccured,
        Waiting
    }
}
