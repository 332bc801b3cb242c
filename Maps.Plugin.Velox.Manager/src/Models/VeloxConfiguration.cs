/*
 * Loads the plugin's settings once, in the constructor, from two configuration files. The host
 * executable's appSettings supply the TIFF compression option. The plugin assembly's own config
 * supplies the data directory, quantification modes and five bit-depth scale factors. Each read
 * passes a built-in default to AppSettingsHelper as fallback. Only DataDirectory and
 * QuantificationModes can change after construction, and SaveSettings writes back only
 * QuantificationModes.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using BitMiracle.LibTiff.Classic;
using Maps.Plugin.Velox.Manager.External;
using Maps.Plugin.Velox.Manager.Interfaces;

namespace Maps.Plugin.Velox.Manager.Models
{
    
    /// <inheritdoc/>
    public class VeloxConfiguration : IVeloxConfiguration
    {                                                                                                 
        /// <summary>
        /// Initial value that stays in place if the setter rejects what the constructor assigns.
        /// For example, when the fallback's D: root does not exist, the directory remains this C:
        /// path.
        /// </summary>
        private String dataDirectory = @"C:\temp\Velox";
        public const string DataDirectoryName = "DataDirectory";
        /// <inheritdoc/>
        public string DataDirectory
        {
            get { return dataDirectory; }
            set
            {
                // A new value is accepted only if it differs, is non-empty and its drive or share
                // root exists; the folder itself need not exist. Relative paths resolve against
                // the current directory, and rejected values are dropped without notice.
                if(dataDirectory != value
                   && !String.IsNullOrEmpty(value)
                   && Directory.Exists(Path.GetPathRoot(Path.GetFullPath(value))))
                {
                    dataDirectory = value;
                }
            }
        }

        /// <inheritdoc/> 
        public QuantificationMode QuantificationModes { get; set; }
        /// <summary>
        /// The key constants name the appSettings entries, so reading and saving use identical
        /// keys.
        /// </summary>
        public const string QuantificationModesName = "QuantificationModes";

        public const string AnalyticTiffCompressionOptionName = "AnalyticTiffCompressionOption";
        // Properties
        public Compression AnalyticTiffCompressionOption { get; }
        public double NetQuantificationBitDepthScaleFactor { get; }
        public double IntQuantificationBitDepthScaleFactor { get; }
        public double AtQuantificationBitDepthScaleFactor { get; }
        public double WtQuantificationBitDepthScaleFactor { get; }
        public double IntPostFilteredQuantificationBitDepthScaleFactor { get; }


        // Typed strings for AppSetting keys rather than repeating them in the code.
        public const string NetQuantificationBitDepthScaleFactorName = "NetQuantificationBitDepthScaleFactor";
        public const string IntQuantificationBitDepthScaleFactorName = "IntQuantificationBitDepthScaleFactor";
        public const string AtQuantificationBitDepthScaleFactorName = "AtQuantificationBitDepthScaleFactor";
        public const string WtQuantificationBitDepthScaleFactorName = "WtQuantificationBitDepthScaleFactor";
        public const string IntPostFilteredQuantificationBitDepthScaleFactorName = "IntPostFilteredQuantificationBitDepthScaleFactor";


        public VeloxConfiguration()
        {
            // The plugin DLL's location is passed to OpenExeConfiguration, which opens the config
            // file belonging to that assembly rather than the host's.
            var maps_plugin_velox_manager_path = this.GetType().Assembly.Location;

            //Getting the values needed
            AppSettingsSection generalAppSettingsSection = (AppSettingsSection)ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).GetSection("appSettings");
            // Every value except the compression option is read from this section.
            var maps_plugin_velox_manager_appsettingsSection = (AppSettingsSection)ConfigurationManager.OpenExeConfiguration(maps_plugin_velox_manager_path).GetSection("appSettings");

            // Read value for key "AnalyticTiffCompressionOption"
            AnalyticTiffCompressionOption = AppSettingsHelper.GetFromAppSettingsWithFallback(
                generalAppSettingsSection, AnalyticTiffCompressionOptionName,
                Compression.LZW);

            // Assignment goes through the property, so the setter's root-existence check applies
            // to both the configured value and the fallback.
            DataDirectory = AppSettingsHelper.GetFromAppSettingsWithFallback(
                maps_plugin_velox_manager_appsettingsSection, DataDirectoryName,
                @"D:\temp\Velox");

            // Deconvoluted is the fallback when the plugin config has no usable entry; this is the
            // only setting SaveSettings persists.
            QuantificationModes =
                AppSettingsHelper.GetFromAppSettingsWithFallback(
                    maps_plugin_velox_manager_appsettingsSection,
                    QuantificationModesName,
                    QuantificationMode.Deconvoluted);


            // Magic number to scale float values to uint16 for netQuantification
            NetQuantificationBitDepthScaleFactor = AppSettingsHelper.GetFromAppSettingsWithFallback(
                maps_plugin_velox_manager_appsettingsSection, NetQuantificationBitDepthScaleFactorName, 500);

            // Magic number to scale float values to uint16 for integrationQuantification
            IntQuantificationBitDepthScaleFactor = AppSettingsHelper.GetFromAppSettingsWithFallback(
                maps_plugin_velox_manager_appsettingsSection, IntQuantificationBitDepthScaleFactorName, 1);

            // Magic number to scale float values to uint16 for normalized AT quantification
            AtQuantificationBitDepthScaleFactor = AppSettingsHelper.GetFromAppSettingsWithFallback(
                maps_plugin_velox_manager_appsettingsSection, AtQuantificationBitDepthScaleFactorName, 1000);

            // Magic number to scale float normalized values to uint16 for WT quantification
            WtQuantificationBitDepthScaleFactor = AppSettingsHelper.GetFromAppSettingsWithFallback(
                maps_plugin_velox_manager_appsettingsSection, WtQuantificationBitDepthScaleFactorName, 1000);

            // Magic number to scale float values to uint16 for IntPostFilteredQuantificationBitDepthScaleFactor
            IntPostFilteredQuantificationBitDepthScaleFactor = AppSettingsHelper.GetFromAppSettingsWithFallback(
                maps_plugin_velox_manager_appsettingsSection, IntPostFilteredQuantificationBitDepthScaleFactorName,
                500);


        }

        /// <inheritdoc/>
        public void SaveSettings()
        {
            // Adding values to AppSettings section
            var maps_plugin_velox_manager_path = this.GetType().Assembly.Location;
            // The config is reopened from disk at save time instead of reusing the section read
            // during construction.
            var maps_plugin_velox_manager_config =
                ConfigurationManager.OpenExeConfiguration(maps_plugin_velox_manager_path);
            // The indexer yields null for an absent key, so the entry is added on first save and
            // updated in place afterwards.
            var quantificationModesSetting =
                maps_plugin_velox_manager_config.AppSettings.Settings[QuantificationModesName];
            if(quantificationModesSetting == null)
            {
                maps_plugin_velox_manager_config.AppSettings.Settings.Add(QuantificationModesName,
                    QuantificationModes.ToString());
            }
            else
            {
                // The enum's ToString text is stored under the same key that the constructor reads
                // back.
                quantificationModesSetting.Value = QuantificationModes.ToString();
            }
            // DataDirectory is not written, so a directory changed at runtime lasts only for this
            // instance.
            maps_plugin_velox_manager_config.Save();
        }
    }

}
