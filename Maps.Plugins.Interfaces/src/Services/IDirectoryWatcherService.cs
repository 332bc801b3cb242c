namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Service to centrally manage creation of file watchers for plugins
    /// </summary>
    public interface IDirectoryWatcherService
    {
        /// <summary>
        /// Method to create a file watcher
        /// </summary>
        /// <param name="directoryFullPath">Full path of the directory to watch</param>
        /// <returns>Returns an IDirectoryWatcher object</returns>
        IDirectoryWatcher CreateWatcher(string directoryFullPath);
    }
}
