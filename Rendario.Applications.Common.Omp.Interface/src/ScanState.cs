/*
 * Scan states; Running is 0 and the default value.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ScanState
    {
        Running,
        Stopped,
        Terminating,
        Waiting
    }
}
