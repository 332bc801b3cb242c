/*
 * Models an alignment sequence as an ordered list of named, selectable actions and defines the
 * contract for running one. ISequenceExecution exposes the running state, the start checks, start,
 * stop and undo, and per-function selection. ISequenceExecutionEvents publishes changes to the
 * sequence, its running state, messages, progress and newly acquired images, each through its own
 * small EventArgs class.
 */
using System;
using System.Collections.Generic;
using Rendario.Imaging;

namespace Rendario.Applications.Functions.Autofunctions
{
    /// <summary>
    /// NotRunning is the zero value, so a default SequenceRunningState means nothing is running.
    /// </summary>
    public enum SequenceRunningState
    {
        NotRunning,
        Running,
        Stopping,
        Undoing,
    }

    /// <summary>
    /// One function of an alignment sequence, run when selected.
    /// </summary>
    public class SequenceFunction
    {
        /// <summary>
        /// The action is only stored here and is not invoked; Selected starts false, so a new
        /// function is left out until it is selected.
        /// </summary>
        public SequenceFunction(string name, Action run)
        {
            Name = name;
            Run = run;
        }

        public string Name { get; }
        public Action Run { get; }
        public bool Selected { get; set; }
    }

    /// <summary>
    /// The functions of an alignment sequence in the order they run.
    /// </summary>
    public class Sequence
    {
        /// <summary>
        /// The property has no setter, so the list instance stays fixed for the Sequence's life,
        /// but its contents can be added, removed and reordered; the list order is the run order.
        /// </summary>
        public List<SequenceFunction> Functions { get; } = new List<SequenceFunction>();
    }

    public class SequenceEventArgs : EventArgs
    {
        public SequenceEventArgs(Sequence sequence)
        {
            Sequence = sequence;
        }

        public Sequence Sequence { get; }
    }

    public class SequenceRunningStateEventArgs : EventArgs
    {
        public SequenceRunningStateEventArgs(SequenceRunningState state)
        {
            State = state;
        }

        public SequenceRunningState State { get; }
    }

    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(double progress)
        {
            Progress = progress;
        }

        public double Progress { get; }
    }

    public class ImageEventArgs : EventArgs
    {
        public ImageEventArgs(RawImage image)
        {
            Image = image;
        }

        public RawImage Image { get; }
    }

    public interface ISequenceExecution
    {
        bool CanStart { get; }
        Sequence CurrentSequence { get; }
        string ErrorText { get; }
        bool IsUndoAvailable { get; }
        string UndoInformation { get; }
        double Progress { get; }
        string DependencyError { get; }
        string LastMessage { get; }
        SequenceRunningState RunningState { get; }
        StemAcquisitionSettings StemAcquisition { get; set; }
        TemAcquisitionSettings TemAcquisition { get; set; }
        /// <summary>
        /// Both checking variants report their reason through an out string, while CanStart and
        /// Start give only a bool.
        /// </summary>
        bool CanStartWithChecks(out string preconditionError);
        bool Start();
        bool StartWithChecks(out string calibrationError);
        void Stop();
        bool Undo();
        /// <summary>
        /// Selection is addressed by the function's Name string rather than by its position in the
        /// list.
        /// </summary>
        void SetSelected(string functionName, bool selected);
    }

    public interface ISequenceExecutionEvents
    {
        event EventHandler<SequenceEventArgs> SequenceChanged;
        event EventHandler<SequenceRunningStateEventArgs> SequenceRunningStateChanged;
        event EventHandler<MessageEventArgs> MessageChanged;
        event EventHandler<ProgressEventArgs> ProgressChanged;
        event EventHandler<ImageEventArgs> NewImageAvailable;
    }
}
