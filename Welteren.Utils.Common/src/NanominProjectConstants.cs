using System;

namespace Welteren.Utils.Common
{
    /// <summary>
    /// Folder and file names shared between the plugin data layout and exports.
    /// </summary>
    public class NanominProjectConstants
    {
        /// <summary>
        /// The last path segment is the same GUID as EdsPluginGuid below; keep the two in step.
        /// </summary>
        public const string LegacyMapsPluginDataFolder = @"PluginData\726782a4-563b-40ed-9c4c-0365b69fdfbc";
        public const string Maps3_1To3_27PluginDataFolder = @"PluginData\Analytics";
        public const string Maps3_28AndLaterPluginDataFolder = @"PluginData\Mineralogy";
        /// <summary>
        /// A static field rather than a constant, so it can be reassigned at run time.
        /// </summary>
        public static Guid EdsPluginGuid = new Guid("726782a4-563b-40ed-9c4c-0365b69fdfbc");

        /// <summary>
        /// Prefix for the folder that holds exports to nanomin from maps.
        /// </summary>
        public const string NanominExportFolderPrefix = "data";

        /// <summary>
        /// Filename of the file that maps places xray data into.
        /// </summary>
        public const string DataFileName = "XrayData.db";

        /// <summary>
        /// Filename for the new .isdx xray database format 
        /// </summary>
        /// <remarks>
        /// SQLite files typically have the extension ".db" (so the original export from Maps 2 has the filename "XrayData.db"),
        /// but to make it more clear the exported file is not meant to be opened with other SQL tools the new format is ".isdx"
        /// </remarks>
        public const string XrayDatabaseFilename = "XrayData.isdx";
    }
}
