/*
 * Creates one BrukerServiceConnection per endpoint for the connection service, handing each one
 * the settings, database and logging services this factory was constructed with.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using Maps.Mineralogy.Plugin.Common;
    using Maps.Mineralogy.Plugin.Common.Interfaces;
    using Maps.Mineralogy.Plugin.Services.Interfaces;

    public class BrukerServiceConnectionFactory : IBrukerServiceConnectionFactory
    {
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMeltetraDatabaseService meltetraDatabaseService;

        public BrukerServiceConnectionFactory(
            IMineralogyPluginSettingsService mineralogyPluginSettingsService,
            IMineralogyLoggingService mineralogyLoggingService, 
            IMeltetraDatabaseService meltetraDatabaseService)
        {
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.meltetraDatabaseService = meltetraDatabaseService;
        }

        /// <summary>
        /// Reads LogServiceInfoMessages from the settings on every call, so a change to that
        /// setting applies to connections created afterwards. The endpoint string is passed through
        /// unchanged.
        /// </summary>
        public IBrukerServiceConnection CreateBrukerServiceConnection(string connectionPoint)
        {
            return new BrukerServiceConnection(
                this.mineralogyPluginSettingsService,
                this.meltetraDatabaseService,
                this.mineralogyLoggingService, 
                connectionPoint,
                this.mineralogyPluginSettingsService.Settings.LogServiceInfoMessages);
        }
    }
}
