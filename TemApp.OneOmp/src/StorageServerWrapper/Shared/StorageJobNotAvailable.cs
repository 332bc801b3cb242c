/*
 * Stands in for a missing job so callers can read its members without null checks. IsAvailable is
 * false, both counters are zero, every string is a placeholder text, and Refresh never reports a
 * change.
 */
using System;
using StorageServerWrapper.Shared.Interfaces;

namespace StorageServerWrapper.Shared
{
    /// <summary>
    /// Null Object Pattern implementation of <see cref="IStorageJob"/>
    /// </summary>
    public sealed class StorageJobNotAvailable : IStorageJob
    {
        private const string NotAvailable = "<not available>";

        public bool IsAvailable => false;

        public string AcquisitionId => NotAvailable;
        public string CameraId => NotAvailable;
        public string Location => NotAvailable;
        public JobStatus Status => JobStatus.Unknown;
        public ulong TotalBytesToOffload => 0;
        public ulong BytesOffloaded => 0;
        public DateTime LastUpdatedAtUtc { get; } = new DateTime();

        public bool Refresh() => false;
    }
}
