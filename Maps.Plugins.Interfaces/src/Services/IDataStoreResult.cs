namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Result data for file store operations of DataStorageService.
    /// </summary>
    public interface IDataStoreResult
    {
        /// <summary>
        /// The full path of the file.
        /// </summary>
        string FullPath { get; }

        /// <summary>
        /// The file path, relative to the project.
        /// </summary>
        string PathInProject { get; }

        /// <summary>
        /// The layer connected to the given file.
        /// </summary>
        ILayer Layer { get; }

        /// <summary>
        /// The plugin descriptor.
        /// </summary>
        IPluginDescriptor PluginDescriptor { get; }
    }
}
