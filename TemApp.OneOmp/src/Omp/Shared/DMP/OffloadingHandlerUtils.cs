/*
 * Turns acquisition events into offload requests for an IOffloadingHandler and tells the handler
 * when all of them have been requested. Each scheduling method builds an OffloadRequestDetails
 * through CreateOffloadRequestDetails and passes it to OffloadAsync. The methods differ only in
 * image type, action, size, blocking and retry timeout. OffloadGardatraFiles relies on
 * GardatraUtils to classify each file and collects one task per image type. AllOffloadsRequested
 * waits for such tasks in the background and then reports to the handler, listing each failure.
 * The remaining helpers build ids and failure texts, and look up a gain reference path in
 * acquisition metadata.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using Rendario.Common.gen.Metadata;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Tasks;

namespace Omp.Shared.DMP
{
    internal static class OffloadingHandlerUtils
    {
        /// <summary>
        /// Year, month and day, an underscore, then 24-hour time down to milliseconds.
        /// </summary>
        private const    string             DateTimeFormat       = "yyyyMMdd_HHmmssfff";
        private const    string             GainReferenceKey     = "Detectors[{0}].GainReference";
        /// <summary>
        /// Used whenever an exception or its message is missing.
        /// </summary>
        private const    string             UnknownReason        = "Unknown reason";
        private readonly static ILogMessage _log                 = new LogMessage("TemAppCommon.OMP", typeof(OffloadingHandlerUtils));

        /// <summary>
        /// Gives 'TEMApps_' plus an 18-character stamp made of eight date digits, an underscore and
        /// nine time digits.
        /// </summary>
        public static string GetAcquisitionId(DateTime acquisitionDateTime) => $"TEMApps_{acquisitionDateTime.ToString(DateTimeFormat)}";

        /// <summary>
        /// Only TIFF and EER return true; every other format is reported as unsupported.
        /// </summary>
        public static bool SupportedByDMP(ImageFileFormat imageFileFormat)
        {
            switch (imageFileFormat)
            {
                case ImageFileFormat.TIFF:
                case ImageFileFormat.EER:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// This is the only request here that blocks until scheduled and carries a size and a retry
        /// timeout. The file name prefix serves as the request id and the source is empty. The eer
        /// flag picks ZenvetoFractionsEer over Fractions.
        /// </summary>
        public static Task<OffloadResult> ScheduleZENVETOOffloadJob(IOffloadingHandler handler,              string     acquisitionRunId,
                                                                string            fileNamePrefix,        bool       registerAtDMP,  string cameraId,    string acquisitionId,
                                                                long              requiredStorageSpaceInBytes, string targetRelativeFileName,
                                                                bool              eer, TimeSpan connectionRetryTimeout)
        {
            var offloadImageType = eer ? OffloadImageType.ZenvetoFractionsEer : OffloadImageType.Fractions;

            return handler.OffloadAsync(CreateOffloadRequestDetails(fileNamePrefix,   acquisitionId,        acquisitionRunId,   cameraId,
                                                                    requiredStorageSpaceInBytes, offloadImageType,     OffloadAction.Move, string.Empty, targetRelativeFileName,
                                                                    registerAtDMP, true, connectionRetryTimeout));
        }

        /// <summary>
        /// A non-empty location is wrapped as ' (location)'. Gardatra failures include it and point
        /// to the Gardatra PC connection. Fractions failures drop it and point to the storage
        /// server. Any other type includes it with no hint, so a gain reference failure at 'L'
        /// reads 'Offloading &lt;description&gt; (L) failed.'
        /// </summary>
        public static string GetFailDescription(bool               forGardatra,         OffloadImageType offloadImageType, string    location)
        {
            if (!string.IsNullOrEmpty(location))
                location = $" ({location})";

            if (forGardatra)
                return $"Offloading {offloadImageType.ToDescriptionString()}{location} failed, check the connection with the Gardatra PC.";

            switch (offloadImageType)
            {
                case OffloadImageType.Fractions:
                case OffloadImageType.ZenvetoFractionsEer:
                    return $"Offloading {offloadImageType.ToDescriptionString()} failed, check the connection with the storage server.";
                default:
                    return $"Offloading {offloadImageType.ToDescriptionString()}{location} failed.";
            }
        }

        /// <summary>
        /// Looks up a metadata property whose key embeds the camera id; camera 'cam1' gives the key
        /// 'Detectors[cam1].GainReference'.
        /// </summary>
        public static (bool,
                          string) IsGainReferenceFileProvided(string   cameraId,        IMetadata metadata)
            => IsFileProvided(string.Format(GainReferenceKey, cameraId), metadata);

        /// <summary>
        /// Returns a completed task with a null result when registration is off, so callers must
        /// accept a null OffloadResult. Otherwise the file at rootStoragePath plus the relative
        /// name is registered under that relative name. registerAtDMP is passed as true because the
        /// early return has already ruled out false.
        /// </summary>
        public static Task<OffloadResult> RegisterGainReferenceFile(IOffloadingHandler handler,               string       id,              string acquisitionRunId, bool registerAtDMP,
                                                                    string            cameraId,                string       acquisitionId,
                                                                    string            rootStoragePath, string relativeEerGainReferenceFileName)
        {
            if (!registerAtDMP) return Task.FromResult((OffloadResult)null);

            // Unfortunately the old BI engine sends a relative path that uses '/' instead of the '\' which results in our 
            // code falling over when we pass the path to other components.
            relativeEerGainReferenceFileName = relativeEerGainReferenceFileName.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);

            // The combine comes after the separator change, so the source and the target use the
            // same separators.
            var source = Path.Combine(rootStoragePath, relativeEerGainReferenceFileName);

            return RegisterFile(handler, id, acquisitionId, acquisitionRunId, cameraId, OffloadImageType.GainReference, source, relativeEerGainReferenceFileName, true);
        }

        /// <summary>
        /// Requests a job be scheduled to register a file at the Storage Server so that it is tracked by DMP.
        /// </summary>
        /// <param name="id">an Id that identifies this request. Subsequent django calls to request the DMP transitions carry this Id.</param>
        /// <param name="targetRelativeFileName">Path relative to the root of the acquisition storage.</param>
        /// <param name="cameraId">calling code should prepend "Detectors[" and append "].ImageFilePath"</param>
        /// <param name="offloadImageType">the type of entities the delta row will map the generic 'file path' to</param>
        public static Task<OffloadResult> RegisterFile(this IOffloadingHandler handler,             string     id,              string acquisitionId, string acquisitionRunId,
                                                       string            cameraId,
                                                       OffloadImageType  offloadImageType, string     source, string targetRelativeFileName,
                                                       bool              registerAtDMP)
        {
            // No size is reserved, the call does not block, and no retry timeout is given.
            return handler.OffloadAsync(CreateOffloadRequestDetails(id,       acquisitionId,        acquisitionRunId, cameraId,
                                                                    0,        offloadImageType,     OffloadAction.CopyAndSetDeltaRow, // easiest way to register a file
                                                                    source, targetRelativeFileName, registerAtDMP, false, TimeSpan.Zero));
        }

        /// <summary>
        /// Requests jobs to move the gardatra files into the expected location for offloading at the next step.
        /// </summary>
        public static IDictionary<OffloadImageType, Task<OffloadResult>> OffloadGardatraFiles(IOffloadingHandler handler,          string            id,         string acquisitionRunId,
                                                                                           bool              registerAtDMP,
                                                                                           string            cameraId,           string            acquisitionId,
                                                                                           IEnumerable<string>     sourceFiles,
                                                                                           ImageFileFormat     fileFormat,
                                                                                           bool              storeDarkReferenceImage,
                                                                                           bool              storeGainReferenceImage)
        {
            // Keyed by image type, so each type can be scheduled at most once per call. A second
            // non-skipped file of the same type makes Dictionary.Add throw ArgumentException. That
            // ends the loop, and requests already passed to the handler stay in place.
            var offloadRequestTasks = new Dictionary<OffloadImageType, Task<OffloadResult>>();
            foreach (var sourceFile in sourceFiles)
            {
                // The handler receives Source and Target exactly as GardatraUtils derived them
                // from the names in sourceFiles.
                var (isItSupportedGardatraFile, jobParams) = GardatraUtils.IsSupportedGardatraFile(sourceFile, fileFormat,
                                                                                          storeDarkReferenceImage,
                                                                                          storeGainReferenceImage);
                // Files that match no Gardatra pattern are only logged; they are neither scheduled
                // nor reported as failures.
                if (isItSupportedGardatraFile)
                {
                    // A skipped reference file gets no job and no entry, so it does not count
                    // towards the completion report.
                    if (!jobParams.SkipFile)
                        offloadRequestTasks.Add(jobParams.OffloadImageType,
                                                ScheduleOffloadJob(handler,             id, acquisitionRunId, registerAtDMP,            cameraId, acquisitionId,
                                                                   jobParams.Source,    jobParams.Target,     jobParams.OffloadImageType, jobParams.OffloadAction));
                }
                else
                    _log.Developer2.Warning($"Can not handle {sourceFile}");
            }

            return offloadRequestTasks;
        }

        /// <summary>
        /// Used when nothing was scheduled; the empty dictionary takes the branch that reports
        /// success at once.
        /// </summary>
        public static void AllOffloadsRequested(IOffloadingHandler handler, string fileNamePrefix)
        {
            AllOffloadsRequested(handler, fileNamePrefix, new Dictionary<OffloadImageType, Task>());
        }

        /// <summary>
        /// Returns without waiting. When tasks are pending, the report is sent from a continuation
        /// once every task has ended, whether it succeeded, failed or was cancelled.
        /// </summary>
        public static void AllOffloadsRequested(IOffloadingHandler handler,           string                             fileNamePrefix,
                                                IDictionary<OffloadImageType, Task> offloadRequestTasks)
        {
            if (offloadRequestTasks.Any())
            {
                // WhenAll completes only after all tasks end, so the continuation can read each
                // task's final state without blocking.
                Task.WhenAll(offloadRequestTasks.Values)
                    .ContinueWith(_ =>
                     {
                         var success = true;
                         var failedScheduleOffloadRequests = new List<string>();
                         foreach (var item in offloadRequestTasks)
                         {
                             // A cancelled task has no Exception, so it is reported as 'Unknown
                             // reason'. A faulted Fractions task and a cancelled GainReference
                             // task give 'Fractions: <message>, GainReference: Unknown reason'
                             // with success false.
                             if (item.Value.IsFaulted || item.Value.IsCanceled)
                             {
                                 failedScheduleOffloadRequests.Add($"{item.Key}: {item.Value.Exception.GetExceptionMessage()}");
                                 success = false;
                             }
                         }
                         // The message is empty when every task succeeded.
                         handler.AllOffloadsRequestedAsync(fileNamePrefix, new Result(success, failedScheduleOffloadRequests.ToDelimitedString(", ")));
                     });
            }
            else
                handler.AllOffloadsRequestedAsync(fileNamePrefix, Result.Ok());
        }

        /// <summary>
        /// Returns the value only when the property exists and holds a non-empty string. A missing
        /// property, a value of another type, or any exception from the lookup gives (false, '').
        /// </summary>
        private static (bool, string) IsFileProvided(string key, IMetadata metadata)
        {
            try
            {
                var property = metadata.CustomProperties.Find(key);

                // A null result from Find fails this type test, so no separate null check is
                // needed.
                if (property is ICustomProperty)
                {
                    if (property.Value is string stringvalue && !string.IsNullOrEmpty(stringvalue))
                        return (true, stringvalue);
                }

                return (false, string.Empty);
            }
            catch { return (false, string.Empty); }
        }

        /// <summary>
        /// Used for Gardatra files: zero size, non-blocking and no retry timeout, with the action
        /// chosen by GardatraUtils.
        /// </summary>
        private static Task<OffloadResult> ScheduleOffloadJob(IOffloadingHandler handler,            string     id,          string acquisitionRunId, bool registerAtDMP,
                                                              string            cameraId,                string     acquisitionId,
                                                              string            sourceRelativeFileName,
                                                              string            targetRelativeFileName,
                                                              OffloadImageType  offloadImageType, OffloadAction offloadAction)
        {
            return handler.OffloadAsync(CreateOffloadRequestDetails(id, acquisitionId, acquisitionRunId, cameraId, 0,
                                                                    offloadImageType, offloadAction, sourceRelativeFileName, targetRelativeFileName, registerAtDMP, false, TimeSpan.Zero));
        }

        /// <summary>
        /// Every request field is set here; blockUntilScheduled maps to BlockUntilRequestComplete,
        /// and the source may be empty.
        /// </summary>
        private static OffloadRequestDetails CreateOffloadRequestDetails(
                                                                         string           id, string                    acquisitionId,     string       acquisitionRunId,
                                                                         string           cameraId,
                                                                         long             requiredStorageSpaceInBytes,
                                                                         OffloadImageType offloadImageType,
                                                                         OffloadAction    offloadAction,
                                                                         string           source,
                                                                         string           targetRelativeFileName,
                                                                         bool             registerAtDMP,
                                                                         bool             blockUntilScheduled,
                                                                         TimeSpan         connectionRetryTimeout)
        {
            return new OffloadRequestDetails
            {
                Id                         = id,
                AcquisitionId              = acquisitionId,
                AcquisitionRunId           = acquisitionRunId,
                CameraId                   = cameraId,
                SizeInBytes                = requiredStorageSpaceInBytes,
                OffloadImageType           = offloadImageType,
                OffloadAction              = offloadAction,
                Source                     = source,
                Target                     = targetRelativeFileName,
                RegisterAtDMP              = registerAtDMP,
                BlockUntilRequestComplete  = blockUntilScheduled,
                RequestRetryTimeout        = connectionRetryTimeout
            };
        }

        /// <summary>
        /// Picks the most specific text. An AggregateException gives the distinct messages of its
        /// inner exceptions joined by ', '. Otherwise the direct inner exception's message is used,
        /// and failing that the exception's own message. A fault holding two exceptions with the
        /// same message yields that message once.
        /// </summary>
        private static string GetExceptionMessage(this Exception exception)
        {
            if (exception == null)
                return UnknownReason;

            if (exception is AggregateException aggregateException && !aggregateException.InnerExceptions.IsNullOrEmpty())
                return aggregateException.InnerExceptions
                                         .Select(x => x.Message ?? UnknownReason)
                                         .Distinct()
                                         .ToDelimitedString(", ");

            if (exception.InnerException != null)
                return exception.InnerException.Message ?? UnknownReason;

            return exception.Message ?? UnknownReason;
        }
    }
}
