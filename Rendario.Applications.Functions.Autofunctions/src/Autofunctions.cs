/*
 * Declares the shared vocabulary for automatic microscope alignment functions: which function is
 * meant, what state a run is in, how STEM focus is judged, and which camera or detector settings
 * to acquire with. It also declares the interfaces that a single autofunction and an autofunction
 * service expose. A service reports each state change through ExecutionStateChangedEventArgs,
 * which pairs the function's id with its state, an optional progress and an optional message.
 */
using System;
using System.Collections.Generic;
using Rendario.Imaging;

namespace Rendario.Applications.Functions.Autofunctions
{
    /// <summary>
    /// None is the zero value, so an AutofunctionId that has never been assigned reads as None.
    /// </summary>
    public enum AutofunctionId
    {
        None,
        TemAutoFocus,
        TemAutoEucentric,
        StemAutoFocus,
        StemAutoEucentric,
    }

    /// <summary>
    /// Started is the zero value and so is the state held by a default ExecutionState.
    /// </summary>
    public enum ExecutionState
    {
        Started,
        Running,
        Succeeded,
        Failed,
        Stopped,
    }

    /// <summary>
    /// How a STEM autofocus judges focus.
    /// </summary>
    public enum FocusMethod
    {
        Variance,
    }

    public class ExecutionStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Progress and message are both optional; a caller that passes neither gets null for both.
        /// </summary>
        public ExecutionStateChangedEventArgs(AutofunctionId autofunctionId, ExecutionState executionState, double? progress, string message = null)
        {
            AutofunctionId = autofunctionId;
            ExecutionState = executionState;
            Progress = progress;
            Message = message;
        }

        public AutofunctionId AutofunctionId { get; }
        public ExecutionState ExecutionState { get; }
        public double? Progress { get; }
        public string Message { get; }
    }

    /// <summary>
    /// TEM image acquisition for an autofunction; without a camera name the current TEM acquisition is used.
    /// </summary>
    public class TemAcquisitionSettings
    {
        public string Camera { get; set; }
        /// <summary>
        /// Binning starts at 1, so settings built without setting it carry 1 rather than 0; the
        /// STEM settings below do the same.
        /// </summary>
        public int Binning { get; set; } = 1;
        public double ExposureTime { get; set; }
    }

    /// <summary>
    /// STEM image acquisition for an autofunction.
    /// </summary>
    public class StemAcquisitionSettings
    {
        public string Detector { get; set; }
        public int Binning { get; set; } = 1;
        public double DwellTime { get; set; }
    }

    public interface IAutoFunction
    {
        event EventHandler<EventArgs> Started;
        event EventHandler<EventArgs> Stopped;
        event EventHandler<EventArgs<string>> Failed;
        event EventHandler<EventArgs> Succeeded;
        AutofunctionId Id { get; }
        void Start();
        void Stop();
    }

    public interface IAutofunctionsInterface : IDisposable
    {
        event EventHandler<ExecutionStateChangedEventArgs> ExecutionStateChanged;
        /// <summary>
        /// Both results come back as out parameters rather than as a return value.
        /// </summary>
        void GetRunningAutofunction(out AutofunctionId id, out double progress);
        void StartAutoAlignmentSequence(AutofunctionId[] autoFunctions);
        void UndoLastAlignments();
        void StartStemAutoEucentric(StemAcquisitionSettings acquisitionSettings, double maximumTiltAngleInRadians);
        void StartStemAutoFocus(StemAcquisitionSettings acquisitionSettings, FocusMethod focusMethod);
        void StartTemAutoEucentric(TemAcquisitionSettings acquisitionSettings, double maximumTiltAngleInRadians);
        void StartTemAutoFocus(TemAcquisitionSettings acquisitionSettings);
        void AbortRunningAutofunction();
    }
}
