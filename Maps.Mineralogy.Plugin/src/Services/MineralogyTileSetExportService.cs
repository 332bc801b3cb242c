/*
 * Tracks the configured mineralogy tile set export folder. It raises
 * MineralogyTileSetExportLocationChanged when that setting changes or when the folder itself is
 * created, deleted or renamed on disk. A FileSystemWatcher on the folder's parent directory
 * reports directory-name changes, and the handler narrows them down to the export folder. The
 * class also tells whether a folder can be used for export and whether a path is on the network,
 * and it disposes the watcher when it is disposed.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using System;
    using System.IO;
    using Interfaces;
    using SystemInterface.IO;

    public class MineralogyTileSetExportService : IMineralogyTileSetExportService, IDisposable
    {
        private readonly IDirectory directoryWrapper;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        private readonly IWriteAccessChecker writeAccessChecker;

        /// <summary>
        /// Watches the parent of the export folder, since events for a folder come from the
        /// directory that contains it.
        /// </summary>
        private readonly FileSystemWatcher fileSystemWatcher;

        public event EventHandler MineralogyTileSetExportLocationChanged;

        public MineralogyTileSetExportService(IDirectory directoryWrapper, IMineralogyPluginSettingsService mineralogyPluginSettingsService, IWriteAccessChecker writeAccessChecker)
        {
            this.directoryWrapper = directoryWrapper;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
            this.writeAccessChecker = writeAccessChecker;

            fileSystemWatcher = new FileSystemWatcher();
            fileSystemWatcher.Renamed += FileSystemWatcherOnChanged;
            fileSystemWatcher.Deleted += FileSystemWatcherOnChanged;
            fileSystemWatcher.Created += FileSystemWatcherOnChanged;

            // Save some CPU cycles by only monitoring directory name changes instead of all changes
            fileSystemWatcher.NotifyFilter = NotifyFilters.DirectoryName;
            // Handlers and the filter are set before the path, so events are routed once raising
            // is turned on.
            UpdateFileWatcherPath();

            mineralogyPluginSettingsService.Settings.Changed += MineralogyPluginSettingsChanged;
        }

        private void MineralogyPluginSettingsChanged(object sender, EventArgs e)
        {
            // We need this in case exportLocationBase changes
            UpdateFileWatcherPath();
            MineralogyTileSetExportLocationChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Leaves the watcher as it was when no export location is set or its parent folder does
        /// not exist. Otherwise it points the watcher at the parent and turns events on. Example:
        /// an export location C:\Exports\Tiles gives a watched path of C:\Exports.
        /// </summary>
        private void UpdateFileWatcherPath()
        {
            if (string.IsNullOrEmpty(mineralogyPluginSettingsService.Settings.MineralogyTileSetExportLocation))
            {
                return;
            }
            var parentDirectory = Path.GetDirectoryName(mineralogyPluginSettingsService.Settings.MineralogyTileSetExportLocation);
            if (!System.IO.Directory.Exists(parentDirectory))
            {
                return;
            }
            fileSystemWatcher.Path = parentDirectory;
            fileSystemWatcher.EnableRaisingEvents = true;
        }

        private void FileSystemWatcherOnChanged(object sender, FileSystemEventArgs e)
        {
            // Matches by exact string comparison with the export location. This covers a folder
            // created, deleted or renamed to that path, and, through OldFullPath, a rename away
            // from it.
            if (e.FullPath == mineralogyPluginSettingsService.Settings.MineralogyTileSetExportLocation
            || (e is RenamedEventArgs && (e as RenamedEventArgs).OldFullPath == mineralogyPluginSettingsService.Settings.MineralogyTileSetExportLocation))
            {
                MineralogyTileSetExportLocationChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool CurrentExportLocationIsValid()
        {
            return IsDirectoryValidExportLocation(mineralogyPluginSettingsService.Settings.MineralogyTileSetExportLocation);
        }

        /// <summary>
        /// A folder counts as valid only if it exists and writeAccessChecker reports write access.
        /// </summary>
        public bool IsDirectoryValidExportLocation(string exportLocation)
        {
            if (!directoryWrapper.Exists(exportLocation))
            {
                return false;
            }
            // can location be accessed for writing
            return writeAccessChecker.HasWriteAccess(exportLocation);
        }

        /// <summary>
        /// Returns null for null, and true for paths starting with '/' or '\', which covers UNC
        /// paths such as \\server\share. Otherwise it returns whether the drive at the path's root
        /// is a network drive, e.g. a mapped drive letter.
        /// </summary>
        public bool? IsDirectoryANetworkLocation(string exportLocation)
        {
            if (exportLocation == null)
                return null;
            return !exportLocation.StartsWith("/") && !exportLocation.StartsWith("\\")
                ? (bool?)new DriveInfo(Path.GetPathRoot(exportLocation)).DriveType.Equals(DriveType.Network)
                : true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The usual dispose pattern; the watcher is the only thing that needs releasing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                fileSystemWatcher?.Dispose();
            }
        }
    }
}
