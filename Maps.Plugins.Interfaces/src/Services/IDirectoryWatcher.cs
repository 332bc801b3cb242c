using System;

using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Interface for file watchers to be used with the DirectoryWatcherService
    /// </summary>
    public interface IDirectoryWatcher
    {
        /// <summary>
        /// Directory path on disk to watch
        /// </summary>
        string DirectoryPath { get; }

        /// <summary>
        /// Event triggered when a file of the given type is created in the given directory
        /// </summary>
        event EventHandler<EventArgs<string>> FileCreated;

        /// <summary>
        /// Event triggered when a file is deleted from the watche directory
        /// </summary>
        event EventHandler<EventArgs<string>> FileDeleted;
    }
}
