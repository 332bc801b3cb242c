/*
 * Wraps the Nanomin WCF service for the plugin. It reports whether Nanomin is connected and
 * installed, starts Nanomin classification runs for a tile set, and fetches the remote meltetra
 * database and its hash. The WCF and recipe services arrive through SetMessyDependencies after
 * construction, and that call has to come before any member that uses them. Connection changes
 * from the WCF service refresh the cached install flag and are forwarded as
 * IsConnectedToNanominWcfServiceChanged through the dispatcher service.
 */
using System;
using System.IO;

using Rendario.Applications.SelveLix.BasicTypes.MapsAcquisitionData;

using Maps.Mineralogy.Plugin.Services.Interfaces;

using Maps.Plugins.Interfaces.Services;

namespace Maps.Mineralogy.Plugin.Services
{
    public class NanominAppService : INanominAppService
    {
        private IRecipeService recipeService;
        private INanominWcfService nanominWcfService;
        private readonly INetworkToUncPathConverter networkToUncPathConverter;
        /// <summary>
        /// Cached by CheckForNanominInstallationState on each connection change; it is false
        /// whenever that check found no connection.
        /// </summary>
        private bool nanominWasFoundToBeInstalledLastTimeWeChecked;
        private readonly IDispatcherService dispatcherService;
        private readonly IMineralogyLoggingService mineralogyLoggingService;

        /// <summary>
        /// Reads the WCF service directly, so SetMessyDependencies must have run first.
        /// </summary>
        public bool IsNanominConnected => this.nanominWcfService.IsConnected;
        public bool IsNanominInstalled => this.nanominWasFoundToBeInstalledLastTimeWeChecked;

        public event EventHandler IsConnectedToNanominWcfServiceChanged;

        public NanominAppService(
            INetworkToUncPathConverter networkToUncPathConverter,
            IDispatcherService dispatcherService,
            IMineralogyLoggingService mineralogyLoggingService)
        {
            this.dispatcherService = dispatcherService;
            this.networkToUncPathConverter = networkToUncPathConverter;
            this.mineralogyLoggingService = mineralogyLoggingService;
        }

        public void SetMessyDependencies(
            IRecipeService recipeService,
            INanominWcfService nanominWcfService)
        {
            this.recipeService = recipeService;
            this.nanominWcfService = nanominWcfService;

            // Removing before adding keeps the handler attached once when the same service
            // instance is passed again.
            this.nanominWcfService.IsConnectedChanged -= this.NanominWcfService_IsConnectedChanged;
            this.nanominWcfService.IsConnectedChanged += this.NanominWcfService_IsConnectedChanged;
        }

        public void TriggerClassification(
            string projectDirectory,
            string recipe,
            string tileSetName)
        {
            // The data file is the tile set name plus the MapsMineralogyData extension, inside the
            // project folder.
            var ltd = Path.Combine(
                projectDirectory,
                tileSetName + MapsMineralogyData.FileExtension);
            // Unknown recipe names are logged and skipped, and nothing is started.
            if (this.recipeService.RecipeNames.Contains(recipe))
            {
                ltd = this.networkToUncPathConverter.Convert(ltd);
                this.mineralogyLoggingService.Info(
                    $"Nanomin processing triggered for tile layer: {tileSetName}, recipe: {recipe}" +
                    $"\nproject location: {ltd}");

                // Each argument is wrapped in double quotes, so a quote inside the path or tile
                // set name would break the argument string; such input is rejected.
                if ((ltd != null && ltd.Contains("\"")) || (tileSetName != null && tileSetName.Contains("\"")))
                {
                    this.mineralogyLoggingService.Error(
                        $"tile set {tileSetName} or its project location contains invalid characters. Skipping classification.", null);
                    return;
                }

                // For path P, recipe R1 and tile set A the string is "P" -r "R1" -t "A" -q -s -f.
                string nanominArguments = $"\"{ltd}\" -r \"{recipe}\" -t \"{tileSetName}\" -q -s -f";

                if (this.IsNanominConnected)
                {
                    this.nanominWcfService.Nanomin.StartNanominProcess(nanominArguments);
                }
                else
                {
                    this.mineralogyLoggingService.Error(
                        "Failed to trigger nanomin process. Connection to nanomin has failed. Skipping classification.", null);
                }
            }
            else
            {
                this.mineralogyLoggingService.Error(
                    $"recipe selected to process for tile set {tileSetName} does not exist in list of available recipes. Skipping classification.", null);
            }
        }

        public string GetMeltetraDatabaseHash()
        {
            // Both remote calls throw InvalidOperationException when disconnected;
            // MeltetraDatabaseSyncService checks the connection before calling them.
            if (!IsNanominConnected) throw new InvalidOperationException("Missing connection to Nanomin service.");
            return nanominWcfService.Nanomin.GetMeltetraDbHash();
        }

        public Stream GetMeltetraDatabaseAsStream()
        {
            if (!IsNanominConnected) throw new InvalidOperationException("Missing connection to Nanomin service.");
            return nanominWcfService.Nanomin.GetMeltetraDb();
        }

        private void NanominWcfService_IsConnectedChanged(object sender, EventArgs e)
        {
            // Runs on the thread that raised IsConnectedChanged and makes a remote call when
            // connected, before any listener is told.
            CheckForNanominInstallationState();

            // Raised through dispatcherService.BeginInvoke rather than directly, so subscribers
            // such as the database sync run wherever that service schedules the action.
            this.dispatcherService.BeginInvoke(
                new Action(
                    () =>
                        {
                            this.IsConnectedToNanominWcfServiceChanged?.Invoke(this, EventArgs.Empty);
                        }));
        }

        private void CheckForNanominInstallationState()
        {
            if (IsNanominConnected)
            {
                this.nanominWasFoundToBeInstalledLastTimeWeChecked = this.nanominWcfService.Nanomin.GetIsNanominInstalled();
            }
            else
            {
                this.nanominWasFoundToBeInstalledLastTimeWeChecked = false;
            }
        }
    }
}
