/*
 * Converts the acquisition-core interop's detector insertion states and task states into the
 * application's own enums. The extension methods keep no state and need no call order. Both
 * mappings throw ArgumentOutOfRangeException for any value without an arm.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using IomAcquisitionCoreRCW;
using DetectorInsertionState = IomAcquisitionCoreRCW.DetectorInsertionState;
using Interface = Rendario.Applications.Common.Omp.Interface.Interface;

namespace TemApp.OneOmp.IOM4.Extensions;

public static class AcquisitionCoreConversions
{
    /// <summary>
    /// Maps the same five states one to one as the mapping for the acquisition interop's
    /// InsertionState, but takes the core interop's enum of the same name.
    /// </summary>
    public static Rendario.Applications.Common.Omp.Interface.DetectorInsertionState ToOmpDetectorInsertionState(this DetectorInsertionState detectorInsertionState)
    {
        return detectorInsertionState switch
        {
            DetectorInsertionState.Moving => Rendario.Applications.Common.Omp.Interface.DetectorInsertionState.Moving,
            DetectorInsertionState.Retracted=> Rendario.Applications.Common.Omp.Interface.DetectorInsertionState.Retracted,
            DetectorInsertionState.Inserted=> Rendario.Applications.Common.Omp.Interface.DetectorInsertionState.Inserted,
            DetectorInsertionState.Intermediate => Rendario.Applications.Common.Omp.Interface.DetectorInsertionState.Intermediate,
            DetectorInsertionState.NotOperational => Rendario.Applications.Common.Omp.Interface.DetectorInsertionState.NotOperational,
            _ => throw new ArgumentOutOfRangeException(nameof(detectorInsertionState), detectorInsertionState, null)            
        };
    }

    /// <summary>
    /// An idle core task reports Waiting, not Inactive, so this mapping never yields Inactive. A
    /// finished task maps to Finished, which the acquisition-state mapping cannot produce.
    /// </summary>
    public static Interface.ServerTaskState ToOmpServerTaskState(this TaskState taskState)
    {
        return taskState switch
        {
            TaskState.IdleState       => Interface.ServerTaskState.Waiting,
            TaskState.BusyState       => Interface.ServerTaskState.Processing,
            TaskState.FinishedState   => Interface.ServerTaskState.Finished,
            _ => throw new ArgumentOutOfRangeException(nameof(taskState), taskState, null)            
        };
    }

}
