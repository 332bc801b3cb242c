/*
 * Runs an autoloader buffer cycle on a background task and, in blocking mode, then waits out a
 * turbo pump roll-out delay. Run and RunAsync both refuse to start while the stored task is
 * unfinished, reset the cancel flag and launch DoBufferCycle, which calls the subclass's
 * StartBufferCycle. Only Run passes rollOut true and blocks until the task ends. CancelWait sets
 * the shared flag, which only the roll-out polling loop reads, and blocks on the same task. Every
 * interface member except the roll-out delay goes through COMUtils.Try with VacuumException.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Formatters;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    public abstract class AutoLoaderBufferCycleBase<TIOMIAutoLoader> : DisposableObjectBase, IAutoLoaderBufferCycle
        where TIOMIAutoLoader : class
    {
        private const string AlreadyRunning = "Auto loader buffer cycle thread is already running.";

        protected AutoLoaderBufferCycleBase(IDisposeStack disposeStack, IPlatformAccess platformAccess,
            IInstrument instrument, TIOMIAutoLoader iomAutoLoader) :
            base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMAutoLoader = iomAutoLoader.ThrowWhenNull(nameof(iomAutoLoader));

            Log = new LogMessage(Constants.LogOriginator, GetType());

            // The delay starts from Constants.TurboPumpRollOutDelay, converted to seconds, and can
            // later be replaced through the interface setter.
            TurboPumpRollOutDelayInSeconds = Constants.TurboPumpRollOutDelay.TotalSeconds;
        }

        protected abstract void StartBufferCycle();

        private bool Cancel
        {
            get;
            set;
        }

        /// <summary>
        /// The task field starts as Task.CompletedTask, so IsRunning is false before the first run.
        /// It is false again once a run ends, whether the run succeeded or logged an error.
        /// </summary>
        private bool IsRunning => !DoBufferCycleTask.IsCompleted;

        protected ILogMessage Log
        {
            get;
        }

        protected IPlatformAccess PlatformAccess
        {
            get;
        }

        protected IInstrument Instrument
        {
            get;
        }

        protected TIOMIAutoLoader IOMAutoLoader
        {
            get;
        }

        private Task DoBufferCycleTask { get; set; } = Task.CompletedTask;

        #region IAutoLoaderBufferCycle members

        bool ILongTask.ThreadIsRunning => COMUtils.Try(() => IsRunning, typeof(VacuumException),
            x => x.OverrideCOMMessage(nameof(ILongTask.ThreadIsRunning)));

        bool IAutoLoaderBufferCycle.IsAvailable => COMUtils.Try(() => IsAvailable, typeof(VacuumException),
            x => x.OverrideCOMMessage(nameof(IAutoLoaderBufferCycle.IsAvailable)));

        double IAutoLoaderBufferCycle.TurboPumpRollOutDelay
        {
            get
            {
                return TurboPumpRollOutDelayInSeconds;
            }
            set
            {
                // Negative values throw, while zero is accepted and makes the roll-out loop exit
                // at once. The loop rereads the value on each pass, so a change made during a
                // roll-out takes effect at the next check.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(IAutoLoaderBufferCycle.TurboPumpRollOutDelay),
                        @"Turbo pump rollout delay has to be positive.");
                }

                TurboPumpRollOutDelayInSeconds = value;
            }
        }

        void ILongTask.Run()
        {
            COMUtils.Try(Run, typeof(VacuumException), x => x.OverrideCOMMessage(nameof(ILongTask.Run)));
        }

        void ILongTask.RunAsync()
        {
            COMUtils.Try(RunAsync, typeof(VacuumException),
                x => x.OverrideCOMMessage(nameof(ILongTask.RunAsync)));
        }

        void ILongTask.CancelWait()
        {
            COMUtils.Try(CancelWait, typeof(VacuumException),
                x => x.OverrideCOMMessage(nameof(ILongTask.CancelWait)));
        }
        #endregion

        private void Run()
        {
            if (IsRunning)
            {
                Log.Developer1.Error(AlreadyRunning);
                return;
            }

            // Cancel is reset so that a flag left over from an earlier CancelWait cannot cut this
            // run's roll-out short. The task is stored before Wait, so IsRunning and CancelWait
            // can see it while this call blocks.
            Cancel = false;

            (DoBufferCycleTask = Task.Run(() => DoBufferCycle(true))).Wait();
        }

        private void RunAsync()
        {
            if (IsRunning)
            {
                Log.Developer1.Error(AlreadyRunning);
                return;
            }

            Cancel = false;

            // This starts the task without waiting and with rollOut false. The asynchronous run
            // therefore ends right after StartBufferCycle and never waits for the turbo pump.
            DoBufferCycleTask = Task.Run(() => DoBufferCycle(false));
        }

        private void CancelWait()
        {
            if (!IsRunning)
            {
                return;
            }

            Log.Developer2.Information("Waiting until column buffer cycle is canceled.");

            // Cancel is private, so StartBufferCycle in a subclass cannot read it. If the task is
            // still inside StartBufferCycle, this wait lasts until that call returns, and the loop
            // then exits on its first check.
            Cancel = true;

            DoBufferCycleTask.Wait();
        }

        private void DoBufferCycle(bool rollOut)
        {
            try
            {
                Log.Developer1.Information("Starting auto loader buffer cycle.");

                StartBufferCycle();

                if (!rollOut)
                {
                    return;
                }

                Log.Developer1.Information(
                    "Allow turbo pump to roll out: " + TimeSpanFormatter.Format(Constants.TurboPumpRollOutDelay));

                var stopWatch = Stopwatch.StartNew();

                // The loop polls every 500 ms, so a cancel is noticed within about half a second.
                // For example, a 30 s delay takes about 60 passes.
                while (stopWatch.Elapsed.TotalSeconds < TurboPumpRollOutDelayInSeconds && !Cancel)
                {
                    Task.Delay(TimeSpan.FromMilliseconds(500)).Wait();
                }

                stopWatch.Stop();

                Log.Developer1.Information(Cancel
                    ? "Turbo pump roll out canceled."
                    : "Turbo pump roll out completed.");
            }
            catch (Exception ex)
            {
                // Every exception is caught and logged here, so the task completes normally. The
                // Wait in Run or CancelWait therefore does not rethrow failures from
                // StartBufferCycle.
                Log.Developer1.Error("Error during DoBufferCycle: " + ex.Message + ".");
            }
        }

        /// <summary>
        /// The availability reported to callers is taken from the instrument's temperature control.
        /// </summary>
        protected bool IsAvailable => Instrument.TemperatureControl.IsAvailable;

        protected double TurboPumpRollOutDelayInSeconds { get; set; }
    }
}
