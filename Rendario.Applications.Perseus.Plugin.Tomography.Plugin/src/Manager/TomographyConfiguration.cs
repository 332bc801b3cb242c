/*
 * Reads eight preset choices once, in the constructor, from the appSettings section of the
 * configuration file that belongs to the assembly containing this type. Four presets serve lamella
 * sites, sites of interest, areas of interest and batch positions, and four matching Stem-prefixed
 * presets serve the same targets. Each value is read by its key constant, with a default
 * PresetType passed alongside the key. The properties are get-only, so a change to the file takes
 * effect only when a new instance is built.
 */
using System.Configuration;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.Helper;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
    public class TomographyConfiguration : ITomographyConfiguration
    {
        public TomographyConfiguration()
        {
            // Passing the assembly path opens the .config file that sits next to this plugin
            // assembly, not the host executable's configuration.
            var applicationConfiguration = ConfigurationManager
                .OpenExeConfiguration(GetType()
                    .Assembly.Location);
            // GetSection returns the general ConfigurationSection type, so the cast is needed to
            // reach the key/value settings.
            var appSettings = (AppSettingsSection) applicationConfiguration.GetSection("appSettings");
            
            // The lamella preset is the only one whose default is Exposure; the other seven
            // default to StandardExposure.
            LamellaSitePreset = appSettings.GetFromAppSettingsWithFallback(LamellaSitePresetName, PresetType.Exposure);
            SiteOfInterestPreset =
                appSettings.GetFromAppSettingsWithFallback(SiteOfInterestPresetName, PresetType.StandardExposure);
            AreaOfInterestPreset =
                appSettings.GetFromAppSettingsWithFallback(AreaOfInterestPresetName, PresetType.StandardExposure);
            BatchPositionPreset =
                appSettings.GetFromAppSettingsWithFallback(BatchPositionPresetName, PresetType.StandardExposure);

            StemLamellaSitePreset = appSettings.GetFromAppSettingsWithFallback(StemLamellaSitePresetName, PresetType.StandardExposure);
            StemSiteOfInterestPreset =
                appSettings.GetFromAppSettingsWithFallback(StemSiteOfInterestPresetName, PresetType.StandardExposure);
            StemAreaOfInterestPreset =
                appSettings.GetFromAppSettingsWithFallback(StemAreaOfInterestPresetName, PresetType.StandardExposure);
            StemBatchPositionPreset =
                appSettings.GetFromAppSettingsWithFallback(StemBatchPositionPresetName, PresetType.StandardExposure);
        }

        /// <summary>
        /// These constants are the appSettings keys, so renaming one changes which entry is read.
        /// </summary>
        public const string LamellaSitePresetName = "LamellaSitePreset";
        
        public const string SiteOfInterestPresetName = "SiteOfInterestPreset";
        public const string AreaOfInterestPresetName = "AreaOfInterestPreset";
        public const string BatchPositionPresetName = "BatchPositionPreset";
        public PresetType LamellaSitePreset { get; }
        public PresetType SiteOfInterestPreset { get; }
        public PresetType AreaOfInterestPreset { get; }
        public PresetType BatchPositionPreset { get; }
        
        public const string StemLamellaSitePresetName = "StemLamellaSitePreset";
        public const string StemSiteOfInterestPresetName = "StemSiteOfInterestPreset";
        public const string StemAreaOfInterestPresetName = "StemAreaOfInterestPreset";
        public const string StemBatchPositionPresetName = "StemBatchPositionPreset";
        public PresetType StemLamellaSitePreset { get; }
        public PresetType StemSiteOfInterestPreset { get; }
        public PresetType StemAreaOfInterestPreset { get; }
        public PresetType StemBatchPositionPreset { get; }
    }
}
