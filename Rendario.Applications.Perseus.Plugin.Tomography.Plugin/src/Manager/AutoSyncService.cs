/*
 * Runs a repeating sync with a gRPC data-exchange service while auto-sync is on. A one-shot timer
 * starts counting when auto-sync is enabled. Each tick checks that the service is installed and
 * running, pulls batch positions, then pushes lamella sites, sites of interest and areas of
 * interest. The timer is re-armed only if auto-sync is still on. A missing or stopped service
 * turns auto-sync off and raises AutoSyncAborted with a translated message; an import failure
 * turns it off silently.
 */
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Maps.Plugins.Interfaces.Services;
using System;
using System.Timers;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
    public class AutoSyncService : IAutoSyncService, IDisposable
    {
        readonly ITranslationService translationService;
        readonly ITomographyImportService tomographyImportService;
        readonly ITomographyExportService tomographyExportService;
        readonly IGrpcServiceManager grpcServiceManager;
        private readonly Timer timer;
        private bool autoSyncEnabled;

        public event EventHandler AutoSyncEnabledChanged;

        public event EventHandler<AutoSyncAbortedEventArgs> AutoSyncAborted;

        public AutoSyncService(
            ITomographyImportService tomographyImportService,
            ITomographyExportService tomographyExportService,
            IGrpcServiceManager grpcServiceManager,
            ITranslationService translationService)
        {
            this.tomographyImportService = tomographyImportService;
            this.tomographyExportService = tomographyExportService;
            this.grpcServiceManager = grpcServiceManager;
            this.translationService = translationService;

            this.timer = new Timer(3000.0);
            this.timer.Elapsed += AutoSync;
            // With AutoReset false the timer stops after each Elapsed, so ticks never overlap.
            // AutoSync re-enables it once its work is done, which makes the 3000 ms a gap between
            // the end of one sync and the start of the next.
            this.timer.AutoReset = false;
            this.timer.Enabled = false;

            this.tomographyImportService.ImportFailed += this.OnImportFailed;
        }

        public bool AutoSyncEnabled
        {
            set
            {
                autoSyncEnabled = value;
                // Enabling restarts the 3000 ms countdown. The changed event fires on every set,
                // even when the value does not change.
                timer.Enabled = value;
                AutoSyncEnabledChanged?.Invoke(this, EventArgs.Empty);
            }
            get => autoSyncEnabled;
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so events raised from here
        /// reach their handlers on that thread.
        /// </summary>
        private void AutoSync(object o, ElapsedEventArgs e)
        {
            this.timer.Enabled = false;
            // Refreshes the installed and running flags before they are read below.
            this.grpcServiceManager.ReloadServiceState();
            

            if (this.grpcServiceManager.IsServiceInstalled == false)
            {
                AutoSyncEnabled = false;
                AutoSyncAborted?.Invoke(this, new AutoSyncAbortedEventArgs(this.translationService.Translate(Properties.Resources.MapsDataExchangeServiceNotInstalled)));
                return;
            }
            if (this.grpcServiceManager.IsServiceRunning == false)
            {
                AutoSyncEnabled = false;
                AutoSyncAborted?.Invoke(this, new AutoSyncAbortedEventArgs(this.translationService.Translate(Properties.Resources.MapsDataExchangeServiceNotRunning)));
                return;
            }

            tomographyImportService.UpdateBatchPositionsViaGrpcServer();
            tomographyExportService.ExportAllLamellaSitesToGrpcServer(true);
            tomographyExportService.ExportAllSitesOfInterestToGrpcServer(true);
            tomographyExportService.ExportAllAreasOfInterestToGrpcServer(true);
            // Reads the field instead of forcing true, so a stop made during this tick keeps the
            // timer off. For example, OnImportFailed may fire from the import call above.
            this.timer.Enabled = this.autoSyncEnabled;
        }

        public void OnImportFailed(object o, EventArgs e)
        {
            AutoSyncEnabled = false;
        }

        private bool disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls do nothing.
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    this.timer.Dispose();
                }

                this.disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);

            GC.SuppressFinalize(this);
        }
    }
}
