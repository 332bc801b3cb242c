/*
 * Holds an alignment sequence, lets callers select its functions by name and, as a controllable
 * task, runs the selected ones in order. Each selection change and each AdaptTo call raises
 * SequenceChanged with the same Sequence object. Starting requires that the task is not running
 * and that at least one function is selected. IsComplete refreshes DependencyError as a side
 * effect. Undo mode only posts a notice, and the calibration and undo queries return fixed
 * answers.
 */
using System;
using System.Linq;
using Rendario.Applications.Common.Tasks;
using Rendario.Applications.Functions.Autofunctions;

namespace Rendario.Applications.AutoFunctions.BusinessLogic.Tasks.AutoDirectAlignments.SequenceRunner
{
    /// <summary>
    /// Runs the selected functions of an alignment sequence one after another, reporting progress over the
    /// whole sequence; a stop request ends the run before the next function.
    /// </summary>
    public class SequenceRunnerTask : ControllableTask
    {
        public enum SequenceMode
        {
            Run,
            Undo,
        }

        public event EventHandler<SequenceEventArgs> SequenceChanged;
        public event EventHandler<ImageEventArgs> NewImageAvailable;

        public SequenceMode Mode { get; set; }
        public Sequence CurrentSequence { get; } = new Sequence();
        /// <summary>
        /// Cleared at the start of each run; after a failure it holds the function's name and the
        /// exception message.
        /// </summary>
        public string ErrorText { get; private set; } = string.Empty;
        public string UndoInformation => string.Empty;
        public double SequenceProgress { get; private set; }
        public string DependencyError { get; private set; } = string.Empty;
        public StemAcquisitionSettings StemAcquisition { get; set; }
        public TemAcquisitionSettings TemAcquisition { get; set; }

        /// <summary>
        /// Because of the short-circuit, IsComplete, and with it DependencyError, is refreshed only
        /// when the task is not running.
        /// </summary>
        public bool CanStart() => ExecutionStatus != TaskExecutionStatus.Running && IsComplete();

        public bool CanStartWithChecks(out string preconditionError)
        {
            bool canStart = CanStart();
            // While the task runs, DependencyError is not refreshed, so the error given is
            // whatever the last check left there, possibly empty.
            preconditionError = canStart ? string.Empty : DependencyError;
            return canStart;
        }

        /// <summary>No alignment is kept to go back to.</summary>
        public bool IsUndoAvailable() => false;

        public bool IsCalibrated(out string calibrationError)
        {
            calibrationError = string.Empty;
            return true;
        }

        /// <summary>
        /// Refreshes DependencyError: a sequence is complete when at least one function is selected.
        /// </summary>
        public bool IsComplete()
        {
            // An empty function list also gives the error, because Any is then false.
            DependencyError = CurrentSequence.Functions.Any(f => f.Selected) ? string.Empty : "No function of the sequence is selected.";
            return DependencyError.Length == 0;
        }

        public void SetSelected(string functionName, bool selected)
        {
            // Every function with that name changes; an unknown name changes none but still raises
            // SequenceChanged.
            foreach (SequenceFunction function in CurrentSequence.Functions.Where(f => f.Name == functionName))
            {
                function.Selected = selected;
            }
            SequenceChanged?.Invoke(this, new SequenceEventArgs(CurrentSequence));
        }

        public void AdaptToMagnificationChange() => OnConditionsChanged();
        public void AdaptToValveStateChange() => OnConditionsChanged();
        public void AdaptToHighVoltageChange() => OnConditionsChanged();
        public void AdaptToHighVoltageStateChange() => OnConditionsChanged();
        public void AdaptToColumnModeChange() => OnConditionsChanged();
        public void AdaptToSourceStateChange() => OnConditionsChanged();
        public void AdaptToGunlensSettingChange() => OnConditionsChanged();
        public void AdaptToSelectedApertureChange() => OnConditionsChanged();

        protected override void Run()
        {
            ErrorText = string.Empty;
            SequenceProgress = 0;
            // Undo returns after the notice without running anything, so progress stays at 0.
            if (Mode == SequenceMode.Undo)
            {
                PostNotification("There is no alignment to undo.");
                return;
            }
            // The selection is taken once, so changes during the run don't alter the loop or the
            // percentage denominator.
            SequenceFunction[] selected = CurrentSequence.Functions.Where(f => f.Selected).ToArray();
            for (int i = 0; i < selected.Length; i++)
            {
                // A stop is honoured only between functions, not during one.
                ThrowIfStopRequested();
                PostNotification("Running " + selected[i].Name);
                try
                {
                    selected[i].Run();
                }
                catch (Exception e) when (!(e is TaskStoppedException))
                {
                    ErrorText = selected[i].Name + ": " + e.Message;
                    PostError(ErrorText);
                    throw;
                }
                // With four functions selected, progress goes 25, 50, 75 and 100.
                SequenceProgress = 100.0 * (i + 1) / selected.Length;
                ReportProgress(SequenceProgress);
            }
        }

        private void OnConditionsChanged()
        {
            SequenceChanged?.Invoke(this, new SequenceEventArgs(CurrentSequence));
        }
    }
}
