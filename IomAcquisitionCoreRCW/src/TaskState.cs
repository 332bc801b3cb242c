/*
 * Task state values passed to OnStateChanged; BusyState and IdleState are aliases for Active and
 * Idle.
 */
namespace IomAcquisitionCoreRCW
{
    public enum TaskState : int
    {
        TaskState_Active = 1,
        TaskState_Idle = 0,
        TaskState_Stopping = 2,
        BusyState = TaskState_Active,
        FinishedState = 3,
        IdleState = TaskState_Idle
    }
}
