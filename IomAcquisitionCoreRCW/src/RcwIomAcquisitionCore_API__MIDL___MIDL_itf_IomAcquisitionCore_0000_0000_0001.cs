/*
 * Defines two enums listing detector insertion states and task states, each with a fixed integer
 * value.
 */
namespace IomAcquisitionCoreRCW
{
    public enum __MIDL___MIDL_itf_IomAcquisitionCore_0000_0000_0001
    {
        DetectorInsertionState_Error = 4,
        DetectorInsertionState_Inserted = 1,
        DetectorInsertionState_Inserting = 0,
        DetectorInsertionState_Retracted = 3,
        DetectorInsertionState_Retracting = 2
    }

    /// <summary>
    /// Holds the same values as the first three TaskState members, so a cast between the two enums
    /// keeps its meaning.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomAcquisitionCore_0001_0072_0001
    {
        TaskState_Active = 1,
        TaskState_Idle = 0,
        TaskState_Stopping = 2
    }
}
