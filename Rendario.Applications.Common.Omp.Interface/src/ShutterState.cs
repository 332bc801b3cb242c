namespace Rendario.Applications.Common.Omp.Interface
{
    [System.Flags]
    public enum ShutterState
    {
        Busy,
        CLOSED,
        Closed,
        Closing,
        ERROR,
        OPEN,
        Open,
        Opening,
        Unknown
    }
}
