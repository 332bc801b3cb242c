/*
 * Fills the dewars through a temperature-control COM object, either blocking or on a thread-pool
 * task. Both paths replace the shared CancellationTokenSource and arm it with DewarTimeout.
 * FillDewars then starts a forced refill unless one is already running, and polls once per second
 * until filling stops. The wait ends when filling stops, when the timeout expires, or when
 * CancelWait cancels the token. Cancellation only ends the wait: it is logged and never rethrown.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.SampleLoading
{
    public class TemperatureControlFillDewars : TemperatureControlFillDewarsBase<DaldeFen.ITemperatureControl3>
    {
        private CancellationTokenSource CancellationTokenSource { get; set; }

        /// <summary>
        /// Available only when the dewar collection holds an entry at the cold-trap index.
        /// </summary>
        protected override bool IsAvailable => IOMTemperatureControl.DewarCollection[(uint)RenleFen.enDewarId.enDewarId_ColdTrap] != null;
        protected override bool DewarsBusyFilling => IOMTemperatureControl.DewarsAreBusyFilling();
        protected override bool ThreadIsRunning => IOMTemperatureControl.DewarsAreBusyFilling();

        public TemperatureControlFillDewars(
            IDisposeStack disposeStack,
            IPlatformAccess platformAccess,
            Rendario.Applications.Common.Omp.Interface.IInstrument instrument,
            DaldeFen.ITemperatureControl3 iomTemperatureControl)
            : base(disposeStack, platformAccess, instrument, iomTemperatureControl)
        {
        }

        protected override void Run()
        {
            CancellationTokenSource?.Dispose();

            // The using block disposes the new source once FillDewars returns, but the property
            // still refers to it. A later CancelWait then hits a disposed source, which is why
            // CancelWait catches ObjectDisposedException.
            using (var linkedTokenSource = CancellationTokenSource = new CancellationTokenSource())
            {
                // The timeout clock starts here, so it covers the refill start as well as the
                // whole wait.
                CancellationTokenSource.CancelAfter(Constants.DewarTimeout);
                CancellationTokenSource.Token.ThrowIfCancellationRequested();

                FillDewars();
            }
        }

        protected override void RunAsync()
        {
            CancellationTokenSource?.Dispose();
            CancellationTokenSource = new CancellationTokenSource();

            CancellationTokenSource.CancelAfter(Constants.DewarTimeout);
            CancellationTokenSource.Token.ThrowIfCancellationRequested();

            // Fire-and-forget: the caller returns at once, and the source stays undisposed until
            // the next Run or RunAsync replaces it.
            Task.Run(() => FillDewars());
        }

        protected override void CancelWait()
        {
            Log.Developer1.Information("CancelWait", "Waiting until filling dewars is cancelled.");

            try
            {
                CancellationTokenSource?.Cancel();
            }
            catch (ObjectDisposedException)
            {
                Log.Developer2.Information("CancelWait", " Unable to cancel the task.");
            }
        }

        private void FillDewars()
        {
            // An already running fill is not restarted; the method only waits for it to end.
            if (!DewarsBusyFilling)
            {
                ForceRefill();
            }

            WaitForFillingDewarsToStop();
        }

        private void WaitForFillingDewarsToStop()
        {
            Log.Developer1.Information("WaitForFillingDewarsToStop", "Waiting for filling dewars to stop.");

            // The do-while sleeps before it checks, so even a fill that is already finished takes
            // about one second to be seen.
            var task = Task.Run(() =>
            {
                do
                {
                    Task.Delay(TimeSpan.FromSeconds(1)).Wait();
                } while (DewarsBusyFilling);
            });

            try
            {
                // Cancelling the token ends only this wait; the polling task has no token and
                // keeps polling until filling stops.
                task.Wait(CancellationTokenSource.Token);
                Log.Developer1.Information("WaitForFillingDewarsToStop", "Filling of dewars completed.");
            }
            catch (OperationCanceledException)
            {
                Log.Developer1.Information("WaitForFillingDewarsToStop", "Waiting for filling dewars canceled.");
            }
        }

        private void ForceRefill()
        {
            Log.Developer1.Information("ForceRefill", "Starting filling of dewars.");

            IOMTemperatureControl.StartForcedRefill();
        }
    }
}
