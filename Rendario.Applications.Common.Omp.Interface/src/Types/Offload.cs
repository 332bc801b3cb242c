/*
 * Carries an offload request as a mutable property bag: ids, size, image type, action, source and
 * target, plus blocking and retry options. Alongside it are result and metadata types that declare
 * no members.
 */
using System;

namespace Rendario.Applications.Common.Omp.Interface.Types
{
    public class OffloadRequestDetails
    {
        public string Id { get; set; }
        public string AcquisitionId { get; set; }
        public string AcquisitionRunId { get; set; }
        public string CameraId { get; set; }
        public long SizeInBytes { get; set; }
        public OffloadImageType OffloadImageType { get; set; }
        public OffloadAction OffloadAction { get; set; }
        public string Source { get; set; }
        public string Target { get; set; }
        public bool RegisterAtDMP { get; set; }
        public bool BlockUntilRequestComplete { get; set; }
        /// <summary>
        /// A default TimeSpan is zero, and an unset OffloadAction reads as CopyAndSetDeltaRow (0).
        /// </summary>
        public TimeSpan RequestRetryTimeout { get; set; }
    }

    public class OffloadResult
    {
    }

    public class PublishMetadataRequestDetails
    {
    }

    public class PublishMetadataResult
    {
    }
}
