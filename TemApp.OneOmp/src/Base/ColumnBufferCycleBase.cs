/*
 * Runs or waits on a column buffer cycle on a background task, exposed through ILongTask and
 * IColumnBufferCycle. Run and RunAsync both start DoBufferCycle with Task.Run, and Run also blocks
 * until that task ends. DoBufferCycle either polls until a cycle already in progress finishes or
 * calls the subclass's StartBufferCycle. The Cancel flag and the DoBufferCycleTask reference are
 * shared between the calling thread and the task, and CancelWait sets the flag and then blocks on
 * the task.
 */
using System;
using System.Threading.Tasks;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
    public abstract class ColumnBufferCycleBase<TIOMIVacuum>
        : DisposableObjectBase, IColumnBufferCycle, ILongTask
        where TIOMIVacuum : class
    {
        #region Private Fields / Properties / Methods

        private const string AlreadyRunning = "Column buffer cycle thread is already running.";

        /// <summary>
        /// Starts as a completed task so IsRunning is false before the first run.
        /// </summary>
        private Task DoBufferCycleTask { get; set; } = Task.CompletedTask;
        private bool Cancel { get; set; }
        /// <summary>
        /// True only while the most recently started DoBufferCycle task has not finished.
        /// </summary>
        private bool IsRunning => !DoBufferCycleTask.IsCompleted;

        /// <summary>
        /// A second call while a task is active only logs an error and returns, without waiting on
        /// the running task.
        /// </summary>
        private void Run()
        {
            if (IsRunning)
            {
                Log.Developer1.Error(AlreadyRunning);
                return;
            }

            // Cancel is cleared before each start so a flag left over from an earlier CancelWait
            // does not stop the new wait loop at once.
            Cancel = false;
            DoBufferCycleTask = Task.Run(DoBufferCycle);
            // Blocks until DoBufferCycle returns; exceptions inside it are caught and logged
            // there, so they do not surface from this Wait.
            DoBufferCycleTask.Wait();
        }

        /// <summary>
        /// Same as Run but returns right after the task is started.
        /// </summary>
        private void RunAsync()
        {
            if (IsRunning)
            {
                Log.Developer1.Error(AlreadyRunning);
                return;
            }

            Cancel = false;
            DoBufferCycleTask = Task.Run(DoBufferCycle);
        }

        /// <summary>
        /// Does nothing when no task is active. Cancel is checked only by the polling loop in
        /// DoBufferCycle, so if the task is inside StartBufferCycle this waits until that call
        /// returns.
        /// </summary>
        private void CancelWait()
        {
            if (!IsRunning)
                return;

            Log.Developer2.Information("Waiting until column buffer cycle is canceled.");
            Cancel = true;
            DoBufferCycleTask.Wait();
        }

        /// <summary>
        /// If the state already shows a cycle in progress, it polls every
        /// Constants.BufferCycleCheckInterval until the state changes or Cancel is set, and never
        /// starts a second cycle; otherwise it calls StartBufferCycle once.
        /// </summary>
        private void DoBufferCycle()
        {
            try
            {
                if (BufferCycleState == BufferCycleState.BufferCycleDoingCycle)
                {
                    Log.Developer1.Information("Waiting for column buffer cycle to stop.");
                    while (BufferCycleState == BufferCycleState.BufferCycleDoingCycle && !Cancel)
                    {
                        Task.Delay(Constants.BufferCycleCheckInterval).Wait();
                    }

                    Log.Developer1.Information(Cancel ? "Waiting canceled." : "Column buffer cycle completed.");
                }
                else
                {
                    Log.Developer1.Information("Starting column buffer cycle.");
                    // The task ends as soon as StartBufferCycle returns, so IsRunning tracks that
                    // call, not the cycle itself.
                    StartBufferCycle();
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the task then completes normally.
                Log.Developer1.Error($"Error during DoBufferCycle: {ex.Message}.");
            }
        }

        #endregion Private Fields / Properties / Methods

        #region Protected Fields / Properties / Methods

        /// <summary>
        /// Read again on each poll iteration, so the subclass must return the live state each time.
        /// </summary>
        protected abstract BufferCycleState BufferCycleState { get; }
        protected abstract void StartBufferCycle();

        protected ILogMessage Log { get; }
        protected IPlatformAccess PlatformAccess { get; }
        protected IInstrument Instrument { get; }
        protected TIOMIVacuum IOMVacuum { get; }

        protected ColumnBufferCycleBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMIVacuum iomVacuum)
            : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMVacuum = iomVacuum.ThrowWhenNull(nameof(iomVacuum));
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        #endregion Protected Fields / Properties / Methods

        #region IColumnBufferCycle Interface

        /// <summary>
        /// Each interface member runs inside COMUtils.Try with VacuumException as the type argument
        /// and its interface member name passed to OverrideCOMMessage.
        /// </summary>
        bool ILongTask.ThreadIsRunning => COMUtils.Try(() => IsRunning, typeof(VacuumException), x => x.OverrideCOMMessage(nameof(ILongTask.ThreadIsRunning)));
        BufferCycleState IColumnBufferCycle.BufferCycleState => COMUtils.Try(() => BufferCycleState, typeof(VacuumException), x => x.OverrideCOMMessage(nameof(IColumnBufferCycle.BufferCycleState)));
        void ILongTask.Run() => COMUtils.Try(Run, typeof(VacuumException), x => x.OverrideCOMMessage(nameof(ILongTask.Run)));
        void ILongTask.RunAsync() => COMUtils.Try(RunAsync, typeof(VacuumException), x => x.OverrideCOMMessage(nameof(ILongTask.RunAsync)));
        void ILongTask.CancelWait() => COMUtils.Try(CancelWait, typeof(VacuumException), x => x.OverrideCOMMessage(nameof(ILongTask.CancelWait)));

        #endregion IColumnBufferCycle Interface
    }
}
