/*
 * Outcomes of a sample transfer; Aborted is 0 and the default.
 */
namespace Rendario.Applications.Common.Omp.Interface.SampleLoading
{
    public enum TransferResult
    {
        Aborted,
        Failed,
        Success,
        WaitTimedOut
    }
}
