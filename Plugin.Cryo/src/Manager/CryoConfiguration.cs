/*
 * Loads the plugin's settings from the .config file beside its own assembly rather than the
 * host's, reading EnableAutoTemImport once at construction; a missing, empty or unparsable value
 * yields false.
 */
using System.Configuration;

namespace Plugin.Cryo.Manager
{
    public class CryoConfiguration : ICryoConfiguration
    {
        public const string EnableAutoTemImportSettingName = nameof(CryoConfiguration.EnableAutoTemImport);

        public bool EnableAutoTemImport
        {
            get;
        }

        public CryoConfiguration()
        {
            var appSettings = (AppSettingsSection) ConfigurationManager
                .OpenExeConfiguration(this.GetType().Assembly.Location).GetSection("appSettings");

            this.EnableAutoTemImport = AppSettingsHelper.GetFromAppSettingsWithFallback(appSettings, EnableAutoTemImportSettingName, false);
        }
    }
}
