/*
 * Defines the keys the reporters write to, the initial value each key is registered with, and the
 * integer codes sent as state values. The proxy hands ParameterSet to the service when it creates
 * it, with keys grouped by value type: twelve int state keys and three double stage coordinates.
 * The enums are cast to int before sending, so the service stores their numbers, not their names.
 */
using System;
using System.Collections.Generic;

namespace Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring
{
    internal static class MapsHealthMonitoringParameters 
    {
        /// <summary>
        /// Initial values: every task key starts at Idle (1), the stage at Idle (1) and the
        /// application at Stopped (2). A key listed twice would make the initializer throw when the
        /// class is first used.
        /// </summary>
        internal static Dictionary<Type, Dictionary<string, object>> ParameterSet { get;} = new()
        {
            {
                typeof(int), new()
                {
                    { ApplicationState, (int) ApplicationStates.Stopped},
                    { StitchingState, (int) TaskStates.Idle },
                    { AcquisitionState, (int) TaskStates.Idle },
                    { EdsAcquisitionState, (int) TaskStates.Idle },
                    { StageState, (int) StageStates.Idle },
                    { JobState, (int) TaskStates.Idle },
                    { AutoEucentricState, (int) TaskStates.Idle },
                    { AutoFocusState, (int) TaskStates.Idle },
                    { OptiStemState, (int) TaskStates.Idle },
                    { GlobalAlignmentState, (int) TaskStates.Idle },
                    { LocalAlignmentState, (int) TaskStates.Idle },
                    { MagnificationAlignmentState, (int) TaskStates.Idle }
                }
            },
            {
                typeof(double), new()
                {
                    { StagePositionX, 0d },
                    { StagePositionY, 0d },
                    { StagePositionZ, 0d }
                }
            }
        };

        /// <summary>
        /// Each key's text matches its constant name. Because these are constants, ParameterSet can
        /// use them even though they are declared after it.
        /// </summary>
        internal const string AcquisitionState = "AcquisitionState";
        internal const string EdsAcquisitionState = "EdsAcquisitionState";
        internal const string StitchingState = "StitchingState";
        internal const string JobState = "JobState";
        internal const string ApplicationState = "ApplicationState";
        internal const string StageState = "StageState";
        internal const string AutoEucentricState = "AutoEucentricState";
        internal const string AutoFocusState = "AutoFocusState";
        internal const string OptiStemState = "OptiStemState";
        internal const string GlobalAlignmentState = "GlobalAlignmentState";
        internal const string LocalAlignmentState = "LocalAlignmentState";
        internal const string MagnificationAlignmentState = "MagnificationAlignmentState";
        internal const string StagePositionX = "StagePositionX";
        internal const string StagePositionY = "StagePositionY";
        internal const string StagePositionZ = "StagePositionZ";
    }
    
    /// <summary>
    /// Numbering starts at 1, so no state is 0. Changing a number changes what the service receives
    /// for that state.
    /// </summary>
    internal enum TaskStates
    {
        Idle = 1,
        Paused = 2,
        Running = 3,
        Terminated = 4,
        Stopped = 5,
        Completed = 6,
    }
    
    internal enum ApplicationStates
    {
        Started = 1,
        Stopped = 2,
        Terminated = 3
    }

    internal enum StageStates
    {
        Idle = 1,
        Moving = 2,
    }
}
