/*
 * Client for the storage server. It connects with a timeout and reports success as a bool, counts
 * scheduled jobs, reports free space, and schedules or looks up jobs.
 */
using System;

namespace StorageServerWrapper.Shared.Interfaces
{
  public interface IStorageServerClient
  {
    IStorageServerClientEvents Events { get; }

    bool IsConnected { get; }
    int NrOfScheduledJobs { get; }

    bool Connect(TimeSpan connectionTimeout);
    void Disconnect();
    ulong GetAvailableStorageSpace();
    IStorageJob ScheduleJob(string acquisitionId, string cameraId, string location);
    /// <summary>
    /// Looks up a job by acquisition ID alone, whereas scheduling also needs a camera ID and
    /// location.
    /// </summary>
    IStorageJob GetScheduledJob(string acquisitionId);
  }
}
