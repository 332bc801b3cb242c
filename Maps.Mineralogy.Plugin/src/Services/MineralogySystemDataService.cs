/*
 * Sets the mineralogy data directory under the current version's application data folder. When
 * that directory does not exist yet, it creates it and tries to fill it from an earlier version's
 * data. The directory path is public so other services can place their files there. All file
 * system access goes through injected wrappers, except the readability check on the static
 * ConfigurationProvider.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using System;
    using System.Linq;
    using Plugins.Interfaces.Services;
    using Plugins.Services;
    using Interfaces;
    using SystemInterface.IO;

    public class MineralogySystemDataService : IMineralogySystemDataService
    {
        private readonly IPath pathWrapper;
        private readonly IDirectory directoryWrapper;
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IConfigurationProvider configurationProvider;
        private readonly IDirectoryCopierFactory directoryCopierFactory;

        public string MineralogySystemDirectory { get; private set; }

        private readonly string mineralogyDataDirectoryName = "Mineralogy";

        public MineralogySystemDataService(IMineralogyLoggingService mineralogyLoggingService, IConfigurationProvider configurationProvider, IPath pathWrapper, IDirectory directoryWrapper, IDirectoryCopierFactory directoryCopierFactory)
        {
            this.pathWrapper = pathWrapper;
            this.directoryWrapper = directoryWrapper;
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.configurationProvider = configurationProvider;
            this.directoryCopierFactory = directoryCopierFactory;
            MineralogySystemDirectory = pathWrapper.Combine(configurationProvider.CurrentVersionAppDataFullPath, mineralogyDataDirectoryName);

            // Migration runs only while the folder is still missing; a folder that already exists
            // is left as it is.
            if (!directoryWrapper.Exists(MineralogySystemDirectory))
            {
                MigrateOldDataIfExisting();
            }
        }

        private void MigrateOldDataIfExisting()
        {
            // Create the directory if its not there
            if (!directoryWrapper.Exists(MineralogySystemDirectory))
            {
                // A failure to create the directory is only logged, and the migration loop below
                // still runs.
                try
                {
                    directoryWrapper.CreateDirectory(MineralogySystemDirectory);
                }
                catch (Exception ex)
                {
                    mineralogyLoggingService.Error("Cannot create settings directory " + MineralogySystemDirectory, ex);
                }
            }

            // Migrate old AppData
            foreach (var previousAppDataDir in configurationProvider.LegacyVersionAppDataDirs)
            {
                // The last path segment is read as a version of exactly two integer parts, e.g. a
                // folder named "3.5" gives major 3 and minor 5. Names that don't fit this form are
                // skipped.
                var versionComponents = previousAppDataDir.Split('\\').Last().Split('.');
                if (versionComponents.Length == 2 && int.TryParse(versionComponents[0], out int majorVersion) && int.TryParse(versionComponents[1], out int minorVersion))
                {
                    // make sure we are starting at mineralogy v3.3.28, the version when we changed location of appdata files
                    if (majorVersion < 3 || (majorVersion == 3 && minorVersion < 3.28))
                    {
                        // This return ends the whole scan, not just this entry.
                        return;
                    }

                    var mineralogyOldVersionAppDataDir = pathWrapper.Combine(previousAppDataDir, mineralogyDataDirectoryName);
                    if (directoryWrapper.Exists(mineralogyOldVersionAppDataDir)
                        && ConfigurationProvider.IsDirectoryReadable(mineralogyOldVersionAppDataDir))
                    {
                        // Only the first old data directory found that exists and can be read is
                        // copied, and the scan stops after it.
                        directoryCopierFactory.Create(mineralogyOldVersionAppDataDir, MineralogySystemDirectory).Copy();
                        return;
                    }
                }
            }
        }
    }
}
