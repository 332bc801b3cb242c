/*
 * Storage offload job for an acquisition and camera at a location. It reports status, byte
 * progress and last UTC update, and Refresh returns a bool.
 */
using System;

namespace StorageServerWrapper.Shared.Interfaces
{
  public interface IStorageJob
  {
    bool IsAvailable { get; }
    string AcquisitionId { get; }
    string CameraId { get; }
    string Location { get; }
    JobStatus Status { get; }
    ulong TotalBytesToOffload { get; }
    ulong BytesOffloaded { get; }
    DateTime LastUpdatedAtUtc { get; }

    bool Refresh();
  }
}
