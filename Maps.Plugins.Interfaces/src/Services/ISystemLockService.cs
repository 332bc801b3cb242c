using System;

namespace Maps.Plugins.Interfaces.Services;

/// <summary>
/// This service is responsible for providing a basic locking mechanism and subscription to determine when a resource
/// is locked or not.
/// </summary>
public interface ISystemLockService
{
    /// <summary>
    /// Lock this resource so that it cannot be used by anyone else.
    /// </summary>
    /// <param name="key">A unique key to differentiate one lock from another.</param>
    /// <returns>A disposable so that the locking service knows when your lock is finished being used.</returns>
    IDisposable Lock(object key);

    /// <summary>
    /// Changes to this value are announced through IsLockedChanged.
    /// </summary>
    bool IsLocked { get; }

    event EventHandler IsLockedChanged;

    /// <summary>
    /// Matches the key object that was passed to Lock.
    /// </summary>
    bool IsLockedBy(object key);
}
