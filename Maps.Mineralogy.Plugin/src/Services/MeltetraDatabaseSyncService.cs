/*
 * Keeps the local mineral reference database in step with the copy served by the Nanomin service.
 * Once initialized, each connect triggers SyncMeltetraDatabase, which compares the remote hash
 * with the hash from the last download. If they differ, it streams the database to a prefixed temp
 * file, copies that over the local reference file and raises DbChanged. In simulation mode it only
 * makes sure a local database file exists, and temp copies from earlier runs are deleted at
 * construction.
 */
using System;

using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Services
{
    using System.IO;

    using Rendario.Applications.SelveLix.BasicTypes;
    using Rendario.Applications.SelveLix.Database;

    using Welteren.Utils.Common.Collections;

    public class MeltetraDatabaseSyncService : IMeltetraDatabaseSyncService
    {
        private readonly IMineralogyPluginSettingsService pluginSettingsService;
        private readonly INanominAppService nanominAppService;
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMineralReferenceDbContextFactory mineralReferenceDbContextFactory;

        /// <summary>
        /// Hash of the last downloaded database; null or empty forces a download, as on the first
        /// sync after start.
        /// </summary>
        private string localHash;

        public event EventHandler DbChanged;

        /// <summary>
        /// Temp copies go to the system temp folder and carry tempCopyFileNamePrefix, which is how
        /// cleanup finds them.
        /// </summary>
        private string tempLocationForCacheCopy = Path.GetFullPath(Path.GetTempPath());
        private string tempCopyFileNamePrefix = "MapsMeltetraDb_";

        public MeltetraDatabaseSyncService(
            bool shouldInitialize,
            IMineralogyPluginSettingsService pluginSettingsService,
            INanominAppService nanominAppService,
            IMineralogyLoggingService mineralogyLoggingService,
            IMineralReferenceDbContextFactory mineralReferenceDbContextFactory)
        {
            this.pluginSettingsService = pluginSettingsService;
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.nanominAppService = nanominAppService;
            this.mineralReferenceDbContextFactory = mineralReferenceDbContextFactory;

            // Without initialization, no cleanup runs and only explicit SyncMeltetraDatabase calls
            // sync.
            if (!shouldInitialize) { return; }
            this.CleanUpExistingTemporaryMeltetraDbCopies();
            nanominAppService.IsConnectedToNanominWcfServiceChanged += this.NanominAppService_IsConnectedToNanominWcfServiceChanged;
        }

        private void NanominAppService_IsConnectedToNanominWcfServiceChanged(object sender, EventArgs e)
        {
            // Only a change to connected triggers a sync; a disconnect does nothing here.
            if (this.nanominAppService.IsNanominConnected)
            {
                this.SyncMeltetraDatabase();
            }
        }

        public void SyncMeltetraDatabase()
        {
            if (this.pluginSettingsService.Settings.UseSimulatedResults && this.pluginSettingsService.Settings.SimulateNanomin)
            {
                if (!this.mineralReferenceDbContextFactory.DatabaseFileExists)
                {
                    // Creates an empty database file so readers find one; DbChanged is not raised
                    // on this path.
                    using (var context = this.mineralReferenceDbContextFactory.Connect(DbConnectMode.CreateDatabase))
                    {
                        context.SaveChanges();
                    }

                }

                return; //no need to sync DB in simulation mode
            }
            this.mineralogyLoggingService.Info("Syncing meltetra database...");

            // Thrown before the try block, so callers see this exception, while failures inside
            // the try are only logged.
            if (!this.nanominAppService.IsNanominConnected)
            {
                throw new InvalidOperationException("Failed to sync Meltetra Database. Maps is not connected to the Nanomin Service.");
            }

            try
            {
                var remoteHash = this.nanominAppService.GetMeltetraDatabaseHash();
                // Skips the download only when a local hash is known and it matches the remote
                // one.
                if (!string.IsNullOrEmpty(localHash) && localHash.Equals(remoteHash))
                {
                    this.mineralogyLoggingService.Info("Local MELTETRA database copy up to date. Skipping MELTETRA database sync.");
                    return;
                }

                using (var fileStream = this.nanominAppService.GetMeltetraDatabaseAsStream())
                {
                    var tempLocalcopy = this.CopyRemoteMeltetraDbToLocalTempFile(fileStream);
                    var meltetraLocalFileLocation = DataLocation.GetReferenceDbFilePath();
                    // Overwrites the local reference database; the temp file stays until the next
                    // startup cleanup.
                    File.Copy(tempLocalcopy, meltetraLocalFileLocation, true);
                    this.mineralogyLoggingService.Info("Meltetra Database updated at: " + meltetraLocalFileLocation);
                }

                this.mineralogyLoggingService.Info("Syncing complete");
                // Raised only after a successful copy; MeltetraDatabaseService rebuilds its
                // accessor in response.
                DbChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                // Clearing the hash forces the next sync to download again; the exception is
                // logged, not rethrown.
                this.localHash = string.Empty;
                string message = "Failed to sync meltetra database";
                this.mineralogyLoggingService.Error(message, e);

            }
        }
        
        private string CopyRemoteMeltetraDbToLocalTempFile(Stream fileStream)
        {
            var localFile = GetNewlocalFilePath();
            this.mineralogyLoggingService.Info("Copying meltetra database to temporary location: " + localFile);
            var buffer = new byte[2048];
            using (var localCopy = new FileStream(localFile, FileMode.Create, FileAccess.Write))
            {
                // Reads until Read returns 0 and writes only the bytes read each time: a 5000-byte
                // stream arriving in full chunks gives writes of 2048, 2048 and 904 bytes.
                var bytesRead = fileStream.Read(buffer, 0, 2048);
                while (bytesRead > 0)
                {
                    localCopy.Write(buffer, 0, bytesRead);
                    bytesRead = fileStream.Read(buffer, 0, 2048);
                }

                localCopy.Close();
                // The hash is fetched again after the download rather than reused from
                // SyncMeltetraDatabase, and becomes the new local hash.
                this.localHash = this.nanominAppService.GetMeltetraDatabaseHash();
                this.mineralogyLoggingService.Info("New Meltetra Db saved locally in " + localFile);
            }

            return localFile;
        }

        private string GetNewlocalFilePath()
        {
            // Only the file name from GetTempFileName is used, with the prefix put in front.
            var fileName = Path.GetFileName(Path.GetTempFileName());
            return Path.Combine(tempLocationForCacheCopy, this.tempCopyFileNamePrefix + fileName);
        }

        private void CleanUpExistingTemporaryMeltetraDbCopies()
        {
            Directory.GetFiles(this.tempLocationForCacheCopy, this.tempCopyFileNamePrefix + "*")
                .ForEach(
                    @file =>
                        {
                            // Files that cannot be deleted are skipped silently.
                            try
                            {
                                File.Delete(@file);
                            }
                            catch (Exception)
                            {
                            }
                        });
        }
    }
}
