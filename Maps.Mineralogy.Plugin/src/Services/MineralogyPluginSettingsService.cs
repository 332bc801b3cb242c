/*
 * Builds the mineralogy plugin's settings object at construction and stores it through the
 * configuration provider each time it raises Changed. Saved settings are used when the provider
 * has them, and new defaults otherwise. Values from the plugin assembly's own config file are then
 * applied on top: Nanomin service endpoints built from listed addresses, a logging flag and a
 * second list of host addresses. The private Read helpers turn a missing or unparsable app setting
 * into a null string or a given default.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using Common;
    using Common.Interfaces;
    using Interfaces;
    using Plugins.Interfaces.Services;

    public class MineralogyPluginSettingsService : IMineralogyPluginSettingsService
    {
        /// <summary>
        /// Each configured Nanomin address gets one endpoint on each of these two ports, both with
        /// the service name below.
        /// </summary>
        private const int nanominServiceHostPort = 9110;
        private const int nanominServiceTestHostPort = 9111;

        private const string nanominServiceName = "NanominService2";
        private readonly IConfigurationProvider configurationProvider;
        private readonly IMineralogyPluginSettings mineralogyPluginSettings;

        public IMineralogyPluginSettings Settings
        {
            get
            {
                return mineralogyPluginSettings;
            }
        }

        /// <summary>
        /// Used as a filter on the split config values. Any piece that IPAddress.TryParse rejects
        /// is dropped, such as the empty piece left by a trailing ';' or a host name.
        /// </summary>
        private Func<string, bool> isValidIP = (string ipAddress) =>
        {
            IPAddress tempIP;
            return IPAddress.TryParse(ipAddress, out tempIP);
        };

        /// <summary>
        /// The trial flag matters only when no saved settings exist; saved settings keep their own
        /// PluginEnabled value.
        /// </summary>
        public MineralogyPluginSettingsService(IConfigurationProvider configurationProvider, bool isTrialVersion)
        {
            this.configurationProvider = configurationProvider;
            configurationProvider.Register(Plugin.MineralogyPlugin.PluginId, "Mineralogy");

            mineralogyPluginSettings = configurationProvider.GetSettings<MineralogyPluginSettings>(Plugin.MineralogyPlugin.PluginId);
            if (mineralogyPluginSettings == null)
            {
                mineralogyPluginSettings = new MineralogyPluginSettings();
                // mineralogy is unlicensed (trial version) we should disable this plugin by default
                if (isTrialVersion)
                {
                    mineralogyPluginSettings.PluginEnabled = false;
                }
            }

            // OpenExeConfiguration is given the plugin assembly's path, so the values come from
            // that assembly's config file and not from the host application's.
            var assemblyLocation = Assembly.GetAssembly(typeof(Plugin.MineralogyPlugin)).Location;
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(assemblyLocation);
            UpdateNanominServiceEndPoints(configuration);
            mineralogyPluginSettings.LogServiceInfoMessages = ReadBool(configuration, "LogServiceInfoMessages", false);
            mineralogyPluginSettings.BrukerServiceHostIPs = GetIPsFromConfigurationByKey(configuration, "BrukerHostIPs");

            // Subscribed after all the updates above, so any Changed raised by those writes during
            // construction does not reach SettingsChanged.
            mineralogyPluginSettings.Changed += SettingsChanged;
        }

        /// <summary>
        /// Endpoints from the config file come first, then each saved endpoint that is not among
        /// them. Example: saved [X, Y] and config giving [Y, Z] gives [Y, Z, X]. The existing list
        /// object is cleared and refilled, not replaced.
        /// </summary>
        private void UpdateNanominServiceEndPoints(Configuration configuration)
        {
            if (mineralogyPluginSettings.NanominServiceEndpoints == null)
            {
                mineralogyPluginSettings.NanominServiceEndpoints = new List<string>();
            }

            var listOfNanominServiceEndpoints = GetNanominHostsFromAppConfig(configuration);

            // At this point we should have a bunch of new service endpoints,
            // keep all the old ones we they are still missing from the new list
            listOfNanominServiceEndpoints.AddRange(mineralogyPluginSettings.NanominServiceEndpoints
                .Where(x => !listOfNanominServiceEndpoints.Contains(x)));

            mineralogyPluginSettings.NanominServiceEndpoints.Clear();
            mineralogyPluginSettings.NanominServiceEndpoints.AddRange(listOfNanominServiceEndpoints);
        }

        private void SettingsChanged(object sender, EventArgs e)
        {
            configurationProvider.StoreSettings(Plugin.MineralogyPlugin.PluginId, mineralogyPluginSettings);
        }

        /// <summary>
        /// Each valid address under NanominHostIPs yields two net.tcp endpoints, one per port,
        /// flattened into one list in address order.
        /// </summary>
        private List<string> GetNanominHostsFromAppConfig(Configuration configuration)
        {
            return GetIPsFromConfigurationByKey(configuration, "NanominHostIPs").
                Select(BuildConnectionPointsFromIPAddress).
                SelectMany(x => x).ToList();
        }

        /// <summary>
        /// Values are split on ';' and kept only when they parse as an IP address.
        /// </summary>
        private IEnumerable<string> GetIPsFromConfigurationByKey(Configuration config, string key)
        {
            // A missing key gives a null value, which is read as an empty list of addresses.
            return (Read(config, key) ?? string.Empty).
                Split(';').
                Where(isValidIP).
                ToArray();
        }

        private List<string> BuildConnectionPointsFromIPAddress(string ipAddress)
        {
            return new List<string>
            {
                string.Format("net.tcp://{0}:{1}/{2}", ipAddress, nanominServiceHostPort, nanominServiceName),
                string.Format("net.tcp://{0}:{1}/{2}", ipAddress, nanominServiceTestHostPort, nanominServiceName)
            };
        }

        /// <summary>
        /// Gives null when the key is absent from appSettings.
        /// </summary>
        private string Read(Configuration configuration, string key)
        {
            var setting = configuration.AppSettings.Settings[key];
            return setting?.Value;
        }

        /// <summary>
        /// Falls back to defaultValue when the key is absent or its value does not parse;
        /// ReadDouble and ReadBool do the same for their types.
        /// </summary>
        private int ReadInt(Configuration configuration, string key, int defaultValue)
        {
            int intResult;
            if (int.TryParse(Read(configuration, key), out intResult))
            {
                return intResult;
            }
            return defaultValue;
        }

        private double ReadDouble(Configuration configuration, string key, double defaultValue)
        {
            double intResult;
            if (double.TryParse(Read(configuration, key), out intResult))
            {
                return intResult;
            }
            return defaultValue;
        }

        private bool ReadBool(Configuration configuration, string key, bool defaultValue = false)
        {
            bool boolResult;
            if (bool.TryParse(Read(configuration, key), out boolResult))
            {
                return boolResult;
            }
            return defaultValue;
        }
    }
}
