using System;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// A service to get layer locks
    /// </summary>
    public interface ILayerLockService
    {
        /// <summary>
        /// Get the lock for a layer. A lock can be used to make sure that a layer is not
        /// modified by another process (for example when saving it or exporting it)
        /// </summary>
        /// <param name="key">Layer id of the layer to get the lock for.</param>
        ILock this[Guid key] { get; }

        /// <summary>
        /// Raised when the isLocked status of a lock of a layer changes.
        /// </summary>
        event EventHandler<LockChangedEventArgs> LockChanged;
    }
}
