namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ScanState
    {
        Running,
        Stopped,
        Terminating,
        Waiting,
        eSCANSTATE_IDLE,
        eSCANSTATE_RUNNING,
        eSCANSTATE_STOPPING,
        eSCANSTATE_WAITING
    }
}
