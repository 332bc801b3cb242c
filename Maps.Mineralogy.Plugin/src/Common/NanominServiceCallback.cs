/*
 * Receives duplex callbacks from the Nanomin service. Log callbacks are passed to the logging
 * service without their originator, and a database change notification is logged and then triggers
 * a Meltetra database resync.
 */
using SelveLixModel;

namespace Maps.Mineralogy.Plugin.Common
{
    using System;
    using global::NanominService.Interface;
    using Maps.Mineralogy.Plugin.Services.Interfaces;
    using System.ServiceModel;

    /// <summary>
    /// With UseSynchronizationContext false and Multiple concurrency, callbacks run on WCF threads
    /// rather than the UI thread and may overlap. The logging and sync services can therefore be
    /// entered from several threads at the same time.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class NanominServiceCallback : INanominServiceCallback, ILogCallback
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMeltetraDatabaseSyncService meltetraDatabaseSyncService;

        public NanominServiceCallback(IMeltetraDatabaseSyncService meltetraDatabaseSyncService, IMineralogyLoggingService mineralogyLoggingService)
        {
            this.meltetraDatabaseSyncService = meltetraDatabaseSyncService;
            this.mineralogyLoggingService = mineralogyLoggingService;
        }

        public void OnInfo(string message, string originator)
        {
            this.mineralogyLoggingService.Info(message);
        }

        public void OnWarn(string message, Exception exception, string originator)
        {
            this.mineralogyLoggingService.Warn(message, exception);
        }

        public void OnError(string message, Exception exception, string originator)
        {
            this.mineralogyLoggingService.Error(message, exception);
        }

        /// <summary>
        /// The sync runs inline on the callback thread, so two change notifications that arrive
        /// close together can start overlapping syncs.
        /// </summary>
        public void OnMeltetraDatabaseChange()
        {
            this.mineralogyLoggingService.Info("New meltetra db recieved");
            meltetraDatabaseSyncService.SyncMeltetraDatabase();
        }
    }
}
