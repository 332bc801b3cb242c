/*
 * Storage server client events for connection changes and for jobs scheduled, updated or removed.
 */
using System;

namespace StorageServerWrapper.Shared.Interfaces
{
  public interface IStorageServerClientEvents
  {
    event Action<bool> ConnectedChanged;
    event Action<IStorageJob> StorageJobScheduled;
    event Action<IStorageJob> StorageJobUpdated;
    /// <summary>
    /// Removal passes two strings rather than the job object.
    /// </summary>
    event Action<string, string> StorageJobRemoved;
  }
}
