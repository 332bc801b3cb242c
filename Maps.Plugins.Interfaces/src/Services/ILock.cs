using System;

using Maps.Plugins.DataTypes;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Interface indicating that a layer or tile is locked for writing, so that it can be iterated and refilled
    /// without problems when using it in other processes, or a tile layer is locked so that no tiles are currently being acquired or visualized.
    /// A lock object can be obtained from a service providing implementations of this interface.
    /// The lock distinguishes between general and very permissive locks for the layer's management data (Aka LayerData)
    /// and the bitmaps (Aka LayerContent) and provides non waiting and waiting mechanism to acquire locks.
    /// 
    /// Ideally a lock is used in a using statement:
		/// ILock lock = ...;
    ///     using (lock.Lock())
    ///     {
    ///         // Use the locked item
    ///     }
    /// Make lock only as long as minimum necessary
    /// but too much locking is not a problem.
    /// </summary>
    public interface ILock
    {
        /// <summary>
        /// Lockst the object for all other users
        /// </summary>
        /// <returns>A disposable object. When this object is disposed all locks are released.</returns>
        IDisposable Lock();

        /// <summary>
        /// Lock the object for all others except processes with other permissions.
        /// </summary>
        /// <param name="permissions">The permissions required to access the protetected layer.</param>
        /// <returns>A disposable object. When this object is disposed all locks are released.</returns>
        IDisposable LockFor(LayerPermission permissions);

        /// <summary>
        /// Tryies to get an exclusive lock. If one or more locks are already taken the method returns immediately.
        /// </summary>
        /// <returns>A disposable object. When this object is disposed all locks are released or null if bitmaps or layerdata are currently in use.</returns>
        IDisposable ExclusiveLock();

        /// <summary>
        /// Same as LayerLock() except that the method returns immediately if the layer is already locked.
        /// </summary>
        /// <returns>A disposable object. When this object is disposed all locks are released. Returns null when the layer in use.</returns>
        IDisposable WaitForLock(TimeSpan timeout);

        /// <summary>
        /// Same as LayerLock() except that the method returns immediately if the layer is already locked. Modifies the current locking behaviour to Allow acccess for processes with
        /// the given permissions while the lock is in effect.
        /// </summary>
        /// <param name="timeout">The time to wait before returning without lock, if null, returns immediatly</param>
        /// <param name="permissions">The permissions required to access the protetected layer.</param>
        /// <returns>A disposable object. When this object is disposed all locks are released. Returns null when the layer in use.</returns>
        IDisposable WaitForLock(TimeSpan timeout, LayerPermission permissions);

        /// <summary>
        /// Tryies to get an exclusive lock, the method waits up to timeout until a lock is obtained. 
        /// </summary>
        /// <param name="timeout">Time to wait for a lock before returning.</param>
        /// <returns>A disposable object. When this object is disposed all locks are released or null if bitmaps or layerdata are currently in use.</returns>
        IDisposable WaitForExclusiveLock(TimeSpan timeout);

        /// <summary>
        /// Indicates whether the layer is locked at the moment.
        /// </summary>
        bool IsLocked { get; }

        /// <summary>
        /// Reports whether access with the given permissions is currently blocked. A lock taken
        /// with LockFor still lets processes holding those permissions through, while Lock blocks
        /// everyone. ExclusiveLock and the WaitFor methods can return null, so check the result
        /// before using it in a using block.
        /// </summary>
        bool IsLockedFor(LayerPermission permissions);

        /// <summary>
        /// Raised when the value of the IsLocked property changed.
        /// </summary>
        event EventHandler<LockChangedEventArgs> IsLockedChanged;
    }
}
