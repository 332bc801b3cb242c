/*
 * Buffer cycle states; the default is Blocked, the first member at value 0.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum BufferCycleState
    {
        Blocked,
        BufferCycleDoingCycle,
        NotAvailable,
        NotUpdated,
        Running,
        Standby
    }
}
