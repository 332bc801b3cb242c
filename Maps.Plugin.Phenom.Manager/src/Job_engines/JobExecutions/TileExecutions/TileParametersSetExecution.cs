/*
 * Applies the layer's acquisition parameters to the microscope, but only for the first tile of a
 * run; later tiles return after the base step. The instance passes itself to
 * ApplyAcquisitionParameters as the tracker. Its Update methods turn the reported phases, vacuum
 * state and SED countdown into status text. Stop cancels an apply in progress through a token
 * source that is kept in a field for the duration of the call.
 */
using System;
using System.Threading;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.BaseExecutions;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;
using PhenomWorld.Net;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileExecutions
{
    public class TileParametersSetExecution : BaseTileJobExecution, IApplyParametersTracker, IVacuumStateTracker, ISedStateTracker
    {
        private readonly bool isFirstTileInCurrentRun;
        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly IPhenomMicroscopeManager phenomMicroscopeManager;

        private CancellationTokenSource cancellationTokenSource;

        public TileParametersSetExecution(ITile associatedTile,
                                            ITileLayer parentTileLayer,
                                            bool isFirstTileInCurrentRun,
                                            ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
                                            IMixedLoggingService loggingService,
                                            IPhenomMicroscopeManager phenomMicroscopeManager)
            : base(associatedTile, parentTileLayer, loggingService)
        {
            this.tileLayerDataCache = tileLayerDataCache;
            this.isFirstTileInCurrentRun = isFirstTileInCurrentRun;
            this.phenomMicroscopeManager = phenomMicroscopeManager;
        }

        /// <summary>
        /// Execution of tile preparation.
        /// Sets the acquisition parameters to the microscope.
        /// </summary>
        public override void Execute()
        {
            base.Execute();

            if (isFirstTileInCurrentRun)
            {
                // The source is stored in the field so that Stop can cancel the apply while it
                // runs; the using block disposes it afterwards.
                using (CancellationTokenSource cts = cancellationTokenSource = new CancellationTokenSource())
                {
                    PhenomAcquisitionParameters parameters = tileLayerDataCache.GetParameters(parentTileLayer);

                    CancellationToken cancellationToken = cancellationTokenSource.Token;
                    try
                    {
                        phenomMicroscopeManager.ApplyAcquisitionParameters(parentTileLayer, parameters, this, cancellationToken);
                    }
                    catch (OperationCanceledException)
                    {
                        // Cancellation is logged and swallowed, so Execute returns normally
                        // instead of failing the tile.
                        loggingService.LogInfo(typeof(TileParametersSetExecution), "Canceled by user.");
                    }
                }

                // The field is cleared after disposal, so a later Stop finds null and cancels
                // nothing.
                cancellationTokenSource = null;
            }
        }

        public override void Stop()
        {
            base.Stop();
            // Runs after the base stop, and does nothing when no apply is running because the
            // field is then null.
            cancellationTokenSource?.Cancel();
        }

        public void UpdatePhase(ApplyPhase phase)
        {
            // Vacuum and AcquisitionParameters share one message; any other phase leaves the
            // status unchanged.
            switch (phase)
            {
                case ApplyPhase.Vacuum:
                case ApplyPhase.AcquisitionParameters:
                    ChangeStatus("Setting acquisition parameters...");
                    break;
                case ApplyPhase.WD:
                    ChangeStatus("Setting WD...");
                    break;
            }
        }

        public void UpdateVacuumState(Vacuum targetVacuum, VacuumChargeReductionState? vacuumState)
        {
            // Without a vacuum state, only this base text is shown.
            string progressDescription = $"Setting {targetVacuum} vacuum...";

            if (vacuumState.HasValue)
            {
                VacuumChargeReductionState value = vacuumState.Value;
                string pressureEstimateString;
                // Fewer decimals are shown as pressure grows: 0.456 shows as 0.46, 5.27 as 5.3 and
                // 123.6 as 124.
                if (value.PressureEstimate < 1)
                {
                    pressureEstimateString = $"{value.PressureEstimate:0.00}";
                }
                else if (value.PressureEstimate < 10)
                {
                    pressureEstimateString = $"{value.PressureEstimate:0.0}";
                }
                else
                {
                    pressureEstimateString = $"{value.PressureEstimate:0}";
                }

                progressDescription += $" ({pressureEstimateString} Pa, ";

                TimeSpan timeLeft = TimeSpan.FromSeconds(value.Progress.TimeRemaining);

                // Under three seconds left, the text shows 'stabilizing'. Otherwise it shows
                // minutes and zero-padded seconds, so 125 s gives '2:05', for a full text like
                // 'Setting {target} vacuum... (0.46 Pa, 2:05)'.
                if (timeLeft.TotalSeconds < 3)
                {
                    progressDescription += "stabilizing)";
                }
                else
                {
                    progressDescription += $"{(int)timeLeft.TotalMinutes}:{timeLeft.Seconds:D2})";
                }
            }

            ChangeStatus(progressDescription);
        }

        public void UpdateTimeRemainingToEnableSed(double timeRemainingSeconds)
        {
            var progressDescription = "Enabling SED... ";

            var timeSpan = TimeSpan.FromSeconds(timeRemainingSeconds);
            // Uses the same minutes:seconds form with no stabilizing case, so 75.4 s gives
            // 'Enabling SED... (1:15)'.
            progressDescription += $"({(int)timeSpan.TotalMinutes}:{timeSpan.Seconds:D2})";

            ChangeStatus(progressDescription);
        }

        public void UpdateDescription(string description)
        {
            ChangeStatus(description);
        }
    }
}
