using System;
using System.Threading;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Tasks;
using Rendario.Applications.Functions.Autofunctions;
using Rendario.Applications.AutoFunctionsInterface.BusinessLogic.AutoFunctions;

namespace Rendario.Applications.AutoFunctionsInterface.BusinessLogic
{
    public class AutofunctionsInterface : AutoFunctionsBase, IAutofunctionsInterface
    {
        #region Fields

        /// <summary>
        /// Encapsulates the logging infrastructure
        /// </summary>
        private static LogMessage Log = new LogMessage(General.LogOriginator, typeof(AutofunctionsInterface));

        /// <summary>
        /// The currently executing autofunction or null if none is running
        /// </summary>
        private volatile IAutoFunction autoFunction;

        /// <summary>
        /// Progress of the currently executing autofunction
        /// </summary>
        private double progress;

        /// <summary>
        /// Object disposed
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Trigger for synchronization with the completion of the currently executing autofunction
        /// </summary>
        private AutoResetEvent trigger;

        /// <summary>
        /// Reference to the service
        /// </summary>
        private readonly IAcquireImageTaskFactory acquireImageTaskFactory = new AcquireImageTaskFactory();

        #endregion

        #region Construction / Disposal

        /// <summary>
        /// Default constructor
        /// </summary>
        public AutofunctionsInterface()
        {
            Log.Developer2.Information("AutofunctionsInterface", "Constructor called");
            // A handler subscribed here is removed by OnInstrumentRequested itself on first use;
            // it is not removed in Dispose.
            OmpFactory.InstrumentRequested += OnInstrumentRequested;
        }

        /// <summary>
        /// Disposes the resources held by an instance of this class
        /// </summary>
        public void Dispose()
        {
            Log.Developer2.Information("Dispose", "Entry");
            // The running autofunction is stopped before the disposed flag is set, so its final
            // event can still reach clients during disposal.
            StopAnyRunningAutofunction();
            disposed = true;
            Log.Developer2.Information("Dispose", "Exit");
        }

        #endregion

        #region IAutofunctionsInterface members

        /// <summary>
        /// Event to indicate that the execution has started, is running, has succeeded, 
        /// has failed or is stopped (either by the user or due to an internal error)
        /// </summary>
        public event EventHandler<ExecutionStateChangedEventArgs> ExecutionStateChanged;

        /// <summary>
        /// Gets the autofunction that is currently being executed
        /// </summary>
        /// <param name="id">Id of the autofunction that is currently being executed or
        /// AutofunctionId.None if there is no autofunction being executed.</param>
        /// <param name="progress">Percentage of the autofunction process that has been completed</param>
        public void GetRunningAutofunction(out AutofunctionId id, out double progress)
        {
            id = AutofunctionId.None;
            progress = 0.0;

            // The volatile field may be cleared by a completion handler on another thread between
            // this check and the reads below.
            if (autoFunction != null)
            {
                id = autoFunction.Id;
                progress = this.progress;
            }
        }

        /// <summary>
        /// Starts the execution of an autoalignment sequence.
        /// All autofunctions will be executed in the order specified in the array.
        /// </summary>
        /// <param name="autoFunctions">AutofunctionIds of autofunctions to be run in sequence</param>
        public void StartAutoAlignmentSequence(AutofunctionId[] autoFunctions)
        {
        }

        /// <summary>
        /// Undoes the last alignment performed by any autofunction
        /// </summary>
        /// <remarks>If an autofunction is running, calls to this method are ignored.</remarks>
        public void UndoLastAlignments()
        {
        }

        /// <summary>
        /// Starts a STEM auto eucentric task.
        /// </summary>
        public void StartStemAutoEucentric(StemAcquisitionSettings acquisitionSettings, double maximumTiltAngleInRadians)
        {
            Log.Developer2.Information("StartStemAutoEucentric", "Entry");
            VerifyNotDisposed();
            // Only one autofunction may run at a time; a second start throws
            // InvalidOperationException naming the running one.
            CheckStartOfAutofunctionAllowed();
            // Progress is reset before the new autofunction is assigned, so GetRunningAutofunction
            // never reports the previous run's progress for the new one.
            progress = 0.0;
            autoFunction = new StemAutoEucentricAutoFunction(acquisitionSettings, 
                OnProgress, OnMessage, OnMessage, OnMessage, acquireImageTaskFactory)
            {
                FinalStageTiltAngle = maximumTiltAngleInRadians,
            };
            autoFunction.Started += OnAutoFunctionStarted;
            autoFunction.Stopped += OnAutoFunctionStopped;
            autoFunction.Failed += OnAutoFunctionFailed;
            autoFunction.Succeeded += OnAutoFunctionSucceeded;
            // Handlers are attached before Start so that a Started or completion event raised
            // during Start is not missed.
            autoFunction.Start();
        }

        /// <summary>
        /// Starts a STEM auto focus task
        /// </summary>
        public void StartStemAutoFocus(StemAcquisitionSettings acquisitionSettings, FocusMethod focusMethod)
        {
            Log.Developer2.Information("StartStemAutoFocus", "Entry");
            VerifyNotDisposed();
            CheckStartOfAutofunctionAllowed();
            progress = 0.0;
            autoFunction = new StemAutoFocusAutoFunction(acquisitionSettings,
                OnProgress, OnMessage, OnMessage, OnMessage, acquireImageTaskFactory)
            {
                Method = focusMethod,
            };
            autoFunction.Started += OnAutoFunctionStarted;
            autoFunction.Stopped += OnAutoFunctionStopped;
            autoFunction.Failed += OnAutoFunctionFailed;
            autoFunction.Succeeded += OnAutoFunctionSucceeded;
            autoFunction.Start();
        }
        /// <summary>
        /// Starts a TEM auto eucentric task
        /// </summary>
        public void StartTemAutoEucentric(TemAcquisitionSettings acquisitionSettings, double maximumTiltAngleInRadians)
        {
            Log.Developer2.Information("StartTemAutoEucentric", "Entry");
            VerifyNotDisposed();
            CheckStartOfAutofunctionAllowed();
            progress = 0.0;
            autoFunction = new TemAutoEucentricAutoFunction(acquisitionSettings, acquireImageTaskFactory,
                OnProgress, OnMessage, OnMessage, OnMessage)
            {
                FinalStageTiltAngle = maximumTiltAngleInRadians
            };
            autoFunction.Started += OnAutoFunctionStarted;
            autoFunction.Stopped += OnAutoFunctionStopped;
            autoFunction.Failed += OnAutoFunctionFailed;
            autoFunction.Succeeded += OnAutoFunctionSucceeded;
            autoFunction.Start();
        }


        /// <summary>
        /// Starts a TEM auto focus task
        /// </summary>
        /// <param name="acquisitionSettings">Image acquisition settings</param>
        public void StartTemAutoFocus(TemAcquisitionSettings acquisitionSettings)
        {
            Log.Developer2.Information("StartTemAutoFocus", "Entry");
            VerifyNotDisposed();
            CheckStartOfAutofunctionAllowed();
            progress = 0.0;
            autoFunction = new TemAutoFocusAutoFunction(acquisitionSettings, acquireImageTaskFactory,
                OnProgress, OnMessage, OnMessage, OnMessage);
            autoFunction.Started += OnAutoFunctionStarted;
            autoFunction.Stopped += OnAutoFunctionStopped;
            autoFunction.Failed += OnAutoFunctionFailed;
            autoFunction.Succeeded += OnAutoFunctionSucceeded;
            autoFunction.Start();
        }

        /// <summary>
        /// Stops an autofunction that is running. 
        /// </summary>
        public void AbortRunningAutofunction()
        {
            // This only asks the autofunction to stop; the field is cleared later, by the Stopped
            // handler.
            if (autoFunction != null)
            {
                Log.Developer2.Information("AbortRunningAutoFunction", "Aborting {0}", autoFunction.Id);
                autoFunction.Stop();
            }
            else
            {
                Log.Developer2.Information("AbortRunningAutoFunction", "Call ignored because there is no autofunction running");
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Gets the id of the autofunction running or null if there isn't any executing
        /// </summary>
        /// <remarks>This method provides a pseudo-thread-safe access to IsAutoFunctionRunning.</remarks>
        /// <returns>Id of the autofunction running or null, if there isn't any executing</returns>
        private AutofunctionId GetIdOfRunningAutofunction()
        {
            AutofunctionId id = AutofunctionId.None;
            if (autoFunction != null)
            {
                id = autoFunction.Id;
            }
            Log.Developer2.Information("GetIdOfRunningAutoFunction", "Id = {0}", id);
            return id;
        }

        /// <summary>
        /// Checks if it is allowed to start an autofunction.
        /// </summary>
        private void CheckStartOfAutofunctionAllowed()
        {
            AutofunctionId runningId = GetIdOfRunningAutofunction();
            if (runningId != AutofunctionId.None)
            {
                throw new InvalidOperationException("Cannot start an autofunction while " + runningId + " is still running.");
            }
        }

        /// <summary>
        /// Clears autofunction that is running
        /// </summary>
        private void ClearAutoFunction()
        {
            // Detaching the handlers means a late event from this finished autofunction can no
            // longer reach this interface or its clients.
            autoFunction.Started -= OnAutoFunctionStarted;
            autoFunction.Stopped -= OnAutoFunctionStopped;
            autoFunction.Succeeded -= OnAutoFunctionSucceeded;
            autoFunction.Failed -= OnAutoFunctionFailed;
            autoFunction = null;
        }

        /// <summary>
        /// Event handler for progress of the running autofunction
        /// </summary>
        /// <param name="progress">Progress in % of the autofunction being executed</param>
        private void OnProgress(double progress)
        {
            this.progress = progress;
            // This dereferences autoFunction, so a progress callback that arrives after the run
            // has been cleared would throw.
            SendExecutionStateChangedEvent(new ExecutionStateChangedEventArgs(autoFunction.Id, ExecutionState.Running, progress, string.Empty));
        }

        /// <summary>
        /// Event handler for messages from the autofunction being executed
        /// </summary>
        /// <param name="message">The message being transfered</param>
        private void OnMessage(string message)
        {
            SendExecutionStateChangedEvent(new ExecutionStateChangedEventArgs(autoFunction.Id, ExecutionState.Running, progress, message));
        }

        /// <summary>
        /// Event handler that is invoked when the execution of an autofunction has started
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments</param>
        private void OnAutoFunctionStarted(object sender, EventArgs e)
        {
            SendExecutionStateChangedEvent(new ExecutionStateChangedEventArgs(autoFunction.Id, ExecutionState.Started, null));
        }

        /// <summary>
        /// Event handler that is invoked when the execution of an autofunction has been stopped
        /// (either by the user or because the system is shutting down)
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments</param>
        private void OnAutoFunctionStopped(object sender, EventArgs e)
        {
            // The id is read before ClearAutoFunction sets the field to null, because the event
            // still has to report which autofunction ended.
            AutofunctionId functionId = autoFunction.Id;
            // Clearing before raising the event lets a client that handles Stopped start a new
            // autofunction at once without CheckStartOfAutofunctionAllowed throwing.
            ClearAutoFunction();
            SendExecutionStateChangedEvent(new ExecutionStateChangedEventArgs(functionId, ExecutionState.Stopped, null));
        }

        /// <summary>
        /// Event handler that is invoked when the execution of an autofunction has failed
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments</param>
        private void OnAutoFunctionFailed(object sender, EventArgs<string> e)
        {
            AutofunctionId functionId = autoFunction.Id;
            ClearAutoFunction();
            SendExecutionStateChangedEvent(new ExecutionStateChangedEventArgs(functionId, ExecutionState.Failed, null, e.Data));
        }

        /// <summary>
        /// Event handler that is invoked when the execution of an autofunction has succeeded
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments</param>
        private void OnAutoFunctionSucceeded(object sender, EventArgs e)
        {
            AutofunctionId functionId = autoFunction.Id;
            ClearAutoFunction();
            SendExecutionStateChangedEvent(new ExecutionStateChangedEventArgs(functionId, ExecutionState.Succeeded, null));
        }

        /// <summary>
        /// Event handler for ExecutionStateChanged event
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="executionStateChangedEventArgs">Event arguments</param>
        private void OnExecutionStateChanged(object sender, ExecutionStateChangedEventArgs executionStateChangedEventArgs)
        {
            // Only terminal states release the waiting disposal; Started and Running events are
            // ignored.
            if (executionStateChangedEventArgs.ExecutionState == ExecutionState.Succeeded ||
                executionStateChangedEventArgs.ExecutionState == ExecutionState.Failed ||
                executionStateChangedEventArgs.ExecutionState == ExecutionState.Stopped)
            {
                trigger.Set();
            }
        }

        /// <summary>
        /// Sends an ExecutionStateChanged event with the specified parameters.
        /// </summary>
        /// <param name="executionStateChangedEventArgs">Event arguments</param>
        private void SendExecutionStateChangedEvent(ExecutionStateChangedEventArgs executionStateChangedEventArgs)
        {
            LogExecutionStateChangedEvent(executionStateChangedEventArgs);
            // Send the event to the external clients
            if (ExecutionStateChanged != null)
            {
                // The sender is the current autofunction field, which is already null for Stopped,
                // Failed and Succeeded events because ClearAutoFunction runs first.
                ExecutionStateChanged(autoFunction, executionStateChangedEventArgs);
            }
        }

        private void LogExecutionStateChangedEvent(ExecutionStateChangedEventArgs eventArgs)
        {
            string progress = eventArgs.Progress.HasValue ? eventArgs.Progress.Value.ToString() : "(null)";
            string message = eventArgs.Message ?? "(null)";
            // The client count is read separately from the later invocation, so it can differ if
            // clients subscribe or unsubscribe in between.
            int clientCount = ExecutionStateChanged == null ? 0 : ExecutionStateChanged.GetInvocationList().Length;
            Log.Developer2.Information("LogExecutionStateChangedEvent", "Sending event autofunction='{0}' state='{1}' progress='{2}' message='{3}' on thread {4} to {5} clients", 
                eventArgs.AutofunctionId, eventArgs.ExecutionState, progress, message, Thread.CurrentThread.ManagedThreadId, clientCount);
        }

        /// <summary>
        /// Verifies whether the object has been disposed
        /// </summary>
        private void VerifyNotDisposed()
        {
            if (disposed)
            {
                Log.Developer2.Warning("VerifyNotDisposed", "Calling method while object is disposed.");
                // Every start method checks this, so no new autofunction can begin after Dispose.
                throw new ObjectDisposedException("AutoFunctionsInterface");
            }
        }

        /// <summary>
        /// Stops any autofunction currently running
        /// </summary>
        private void StopAnyRunningAutofunction()
        {
            // A fresh event is created on each call; OnExecutionStateChanged sets whichever event
            // is current, so this must be assigned before subscribing.
            trigger = new AutoResetEvent(false);
            // Subscribing before Stop is called ensures a Stopped, Failed or Succeeded event
            // raised synchronously inside Stop still releases the wait.
            ExecutionStateChanged += OnExecutionStateChanged;
            try
            {
                if (autoFunction != null)
                {
                    autoFunction.Stop();
                    // If the autofunction does not finish within 5 seconds, disposal goes on and
                    // only logs a warning; the run may still be active afterwards.
                    TimeSpan waitTimeout = TimeSpan.FromSeconds(5);
                    bool triggered = trigger.WaitOne(waitTimeout);
                    if (!triggered)
                    {
                        Log.Developer2.Warning("StopAnyRunningAutofunction", "Waiting for autofunction to finish took more than {0} seconds.", waitTimeout.TotalSeconds);
                    }
                    else
                    {
                        Log.Developer2.Information("StopAnyRunningAutofunction", "Autofunction stopped.");
                    }
                }
            }
            finally
            {
                // The internal handler is always removed, even if Stop throws, so later state
                // changes never touch a stale trigger.
                ExecutionStateChanged -= OnExecutionStateChanged; 
            }
        }

        #endregion
    }
}
