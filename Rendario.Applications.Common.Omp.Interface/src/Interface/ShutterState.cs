/*
 * Shutter states; OPEN and CLOSED are values distinct from Open and Closed.
 */
namespace Rendario.Applications.Common.Omp.Interface.Interface
{
    public enum ShutterState
    {
        Unknown,
        Open,
        Opening,
        Closed,
        Closing,
        Busy,
        OPEN,
        CLOSED,
        ERROR
    }
}
