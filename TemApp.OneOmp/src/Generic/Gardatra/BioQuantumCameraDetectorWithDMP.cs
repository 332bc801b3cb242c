/*
 * Extends the BioQuantum detector so fraction files from a Gardatra camera context are handed to
 * DMP offloading after the context reports data. PrepareOffloadingWithContext acts when the
 * storage parameters ask for DMP registration in a supported format. It takes an extra reference
 * on the acquisition mode and the context, subscribes to the context's events and records the
 * details under the file-name prefix. OnDataAvailable matches the file name to a pending prefix,
 * releases both references and offloads on a worker task. OnContextDisposed drops the entry
 * without offloading. PendingOffloads, shared by these paths, is only touched under a lock on
 * itself.
 */
namespace TemApp.OneOmp.Generic.Gardatra
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;

    using Rendario.Applications.Common.Logging;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using Rendario.Applications.Common.Omp.Interface.Types;
    using Rendario.Applications.Common.Types;

    using TemApp.Core.Utilities.Interfaces;
    using TemApp.Core.Utilities.Tasks;
    using TemApp.OneOmp.Interfaces;
    using TemApp.OneOmp.Interfaces.CameraCapabilities;
    using Omp.Shared.DMP;

    public class BioQuantumCameraDetectorWithDMP : BioQuantumCameraDetector
    {
        /// <summary>
        /// Seconds waited before the single retry, which is made when the first search finds no
        /// fraction files.
        /// </summary>
        private const int RetryPreDelayInSeconds = 15;

        /// <summary>
        /// Pending offloads keyed by file-name prefix. An entry lives from
        /// PrepareOffloadingWithContext until the first matching DataAvailable event or the
        /// disposal of its context.
        /// </summary>
        private Dictionary<string, OffloadDetails> PendingOffloads { get; } =
            new Dictionary<string, OffloadDetails>();

        public BioQuantumCameraDetectorWithDMP(
            IDisposeStack disposeStack,
            IPlatformAccess platformAccess,
            IInstrument instrument,
            IIomBioQuantumCameraDetector iomCameraDetector,
            IBioQuantumRevisor<IGardatraDirectDetectionCameraContext> revisor,
            BioQuantumCameraDetectorType bioQuantumCameraDetectorType)
            : base(disposeStack, platformAccess, instrument, iomCameraDetector, revisor, bioQuantumCameraDetectorType)
        {
        }

        public override void PrepareOffloadingWithContext(
            IBioQuantumAcqParams bioQuantumAcqParams,
            ISharedDisposable<ICapCameraAcquisitionMode> sharedCameraAcquisitionMode,
            ISharedDisposable<IGardatraDirectDetectionCameraContext> sharedContext)
        {
            // Storage parameters that are not DMP parameters, are not marked for registration or
            // use an unsupported format leave the shared objects untouched, so nothing is
            // subscribed or recorded.
            if (!ShouldBeOffloadedToDMP(bioQuantumAcqParams.FractionStorageParameters))
            {
                return;
            }

            // The "CameraAcquisitionMode / FractionStorageParameters" must be alive and "DataAvailable" 
            // event subscribed until all gainfiles are transfered to the camera context.
            sharedCameraAcquisitionMode.AddMe();
            // Each AddMe here is balanced by exactly one Dispose in OnDataAvailable; when the
            // context is disposed first, the entry is dropped and only the acquisition mode is disposed.
            sharedContext.AddMe();
            // A DataAvailable event raised before the entry below is added finds no matching
            // prefix and is only logged.
            SubscribeToEvents(sharedContext);

            lock (PendingOffloads)
            {
                // The cast succeeds because ShouldBeOffloadedToDMP already checked that the
                // parameters are IDMPImageStorageParameters.
                var p = (IDMPImageStorageParameters)bioQuantumAcqParams.FractionStorageParameters;
                // A prefix that is already pending makes Dictionary.Add throw ArgumentException.
                this.PendingOffloads.Add(
                    bioQuantumAcqParams.FractionStorageParameters.FileNamePrefix,
                    new OffloadDetails
                        {
                            SharedCameraAcquisitionMode = sharedCameraAcquisitionMode,
                            SharedContext = sharedContext,
                            FileNamePrefix = bioQuantumAcqParams.FractionStorageParameters.FileNamePrefix,
                            Path = bioQuantumAcqParams.FractionStorageParameters.Path,
                            FileFormat = bioQuantumAcqParams.FractionStorageParameters.FileFormat,
                            AcquisitionRunId = p.AcquisitionRunId,
                            RegisterAtDMP = p.RegisterAtDMP,
                            CameraName = bioQuantumAcqParams.CameraDetector.Name,
                            StoreDarkReferenceImage = p.StoreDarkReferenceImage,
                            StoreGainReferenceImage = p.StoreGainReferenceImage
                        });
            }
        }

        /// <summary>
        /// True only for IDMPImageStorageParameters with RegisterAtDMP set and a file format that
        /// OffloadingHandlerUtils.SupportedByDMP accepts. Null input gives false through the
        /// as-cast before FileFormat is read.
        /// </summary>
        private static bool ShouldBeOffloadedToDMP(IImageStorageParameters imageStorageParameters)
        {
            var p = imageStorageParameters as IDMPImageStorageParameters;
            return p != null && p.RegisterAtDMP &&
                   OffloadingHandlerUtils.SupportedByDMP(imageStorageParameters.FileFormat);
        }

        /// <summary>
        /// Disposed is on the shared wrapper while DataAvailable is on the wrapped context, so the
        /// two subscriptions are made and removed separately.
        /// </summary>
        private void SubscribeToEvents(ISharedDisposable<IGardatraDirectDetectionCameraContext> sharedContext)
        {
            sharedContext.Disposed += this.OnContextDisposed;
            sharedContext.Object.DataAvailable += this.OnDataAvailable;
        }

        private void UnSubscribeFromEvents(ISharedDisposable<IGardatraDirectDetectionCameraContext> sharedContext)
        {
            sharedContext.Disposed -= this.OnContextDisposed;
            // Once the shared context is disposed its Object is not touched, and only the Disposed
            // handler is removed.
            if (!sharedContext.IsDisposed)
            {
                sharedContext.Object.DataAvailable -= this.OnDataAvailable;
            }
        }

        private void OnDataAvailable(string filename)
        {
            this.Log.Developer2.Information($"Received 'DataAvailable' event, fileName: {filename}.");
            OffloadDetails offloadDetails;
            lock (this.PendingOffloads)
            {
                // Matching is by substring, and the first pending prefix contained in the file
                // name is used. For example, prefix Run1 matches a name containing Run1_001 and
                // also one containing Run12.
                var foundFileNamePrefix = this.PendingOffloads.Keys.FirstOrDefault(filename.Contains);
                // No match means this event has no pending offload, so it is logged and nothing is
                // released.
                if (string.IsNullOrEmpty(foundFileNamePrefix))
                {
                    this.Log.Developer1.Warning($"Did not expect Gardatra DataAvailable event for {filename}");
                    return;
                }

                offloadDetails = this.PendingOffloads[foundFileNamePrefix];
                // Unsubscribing before the two Dispose calls keeps OnContextDisposed from running
                // for this entry if disposing the context raises Disposed, so each reference is
                // released once.
                this.UnSubscribeFromEvents(offloadDetails.SharedContext);
                offloadDetails.SharedCameraAcquisitionMode.Dispose();
                offloadDetails.SharedContext.Dispose();
                // Removing the entry means a later DataAvailable for the same prefix is only
                // logged.
                this.PendingOffloads.Remove(foundFileNamePrefix);
            }

            // The offload runs outside the lock on a task started by Task.Run, and this handler
            // returns as soon as the task is started.
            this.OffloadGardatraFilesAsync(offloadDetails);
        }

        /// <summary>
        /// The context went away before any data arrived, so the pending entry is dropped without
        /// offloading, and its acquisition mode reference is released.
        /// </summary>
        private void OnContextDisposed(ISharedDisposable<IGardatraDirectDetectionCameraContext> sharedContext)
        {
            this.UnSubscribeFromEvents(sharedContext);
            lock (this.PendingOffloads)
            {
                // Only the first entry holding this exact shared-context instance is dropped,
                // since ReferenceEquals ignores any Equals override.
                OffloadDetails offloadDetails = null;
                foreach (var offload in this.PendingOffloads.Values.Where(
                    x => ReferenceEquals(x.SharedContext, sharedContext)))
                {
                    offloadDetails = offload;
                    break;
                }

                if (offloadDetails == null)
                {
                    return;
                }

                this.PendingOffloads.Remove(offloadDetails.FileNamePrefix);
                // The context itself is not disposed here because it is the object reporting its
                // own disposal.
                offloadDetails.SharedCameraAcquisitionMode.Dispose();
            }
        }

        /// <summary>
        /// Searches the storage folder for the prefix's fraction files, requests their offload and
        /// then signals that all offloads for the prefix were requested. With prefix A the search
        /// pattern is A_* followed by the format's file extension.
        /// </summary>
        private Task OffloadGardatraFilesAsync(OffloadDetails offloadDetails, bool isRetry = false)
        {
            return Task.Run(
                () =>
                    {
                        IDictionary<OffloadImageType, Task<OffloadResult>> offloadTasks =
                            new Dictionary<OffloadImageType, Task<OffloadResult>>();
                        var retryOffloading = false;
                        var path = string.Empty;
                        try
                        {
                            // The stored Path is combined with the detector's RootStoragePath to
                            // give the folder to search.
                            path = Path.Combine(this.RootStoragePath, offloadDetails.Path);
                            var fileExtension = offloadDetails.FileFormat.ToFileExtension();
                            var searchPattern = offloadDetails.FileNamePrefix + "_*" + fileExtension;

                            var files = this.PlatformAccess.FileSystemProvider.GetFilesFromDirectory(
                                    path,
                                    searchPattern)
                                .Select(x => GetRelativeFileName(x, this.RootStoragePath)).ToArray();
                            if (files.Any())
                            {
                                // The acquisition id is derived from the local time when the files
                                // are found, not from when the acquisition ran.
                                var acquisitionId = OffloadingHandlerUtils.GetAcquisitionId(DateTime.Now);
                                offloadTasks = OffloadingHandlerUtils.OffloadGardatraFiles(
                                    this.Offloading.OffloadingHandler,
                                    offloadDetails.FileNamePrefix,
                                    offloadDetails.AcquisitionRunId,
                                    offloadDetails.RegisterAtDMP,
                                    offloadDetails.CameraName,
                                    acquisitionId,
                                    files,
                                    offloadDetails.FileFormat,
                                    offloadDetails.StoreDarkReferenceImage,
                                    offloadDetails.StoreGainReferenceImage);
                            }
                            else
                            {
                                Log.Developer1.Warning(
                                    $"No Gardatra files found on location: {path}, searchPattern: {searchPattern}, isRetry: {isRetry}.");
                                // Only the first attempt schedules a retry. An empty retry falls
                                // through and still calls AllOffloadsRequested.
                                if (!isRetry)
                                {
                                    retryOffloading = true;
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            // After an exception no retry is scheduled, and AllOffloadsRequested
                            // is still called below.
                            Log.Developer1.Error(
                                $"Can not offload Gardatra files on location: {path}.{Environment.NewLine}{exception}");
                        }

                        if (retryOffloading)
                        {
                            // The retry runs as a continuation after the 15-second delay with
                            // isRetry set to true. This worker returns without calling
                            // AllOffloadsRequested, and the retry calls it instead.
                            var retryDelay = Task.Delay(TimeSpan.FromSeconds(RetryPreDelayInSeconds));
                            retryDelay.ContinueWith(_ => this.OffloadGardatraFilesAsync(offloadDetails, true));
                            return;
                        }

                        // This line is reached after a successful request, an empty retry or an
                        // exception. The handler is therefore told the prefix is finished in every
                        // case except while a retry is pending.
                        OffloadingHandlerUtils.AllOffloadsRequested(
                            this.Offloading.OffloadingHandler,
                            offloadDetails.FileNamePrefix);
                    });
        }

        /// <summary>
        /// Removes every occurrence of absolutePart and then any leading backslashes. For example,
        /// root C:\Root and file C:\Root\Run\A_1 give Run\A_1.
        /// </summary>
        private static string GetRelativeFileName(string fullFileName, string absolutePart)
        {
            return fullFileName.Replace(absolutePart, string.Empty).TrimStart('\\');
        }

        /// <summary>
        /// Holds the storage settings and shared references captured when offloading was prepared.
        /// The offload task reads them from here rather than from the acquisition parameters.
        /// </summary>
        private class OffloadDetails
        {
            public ISharedDisposable<ICapCameraAcquisitionMode> SharedCameraAcquisitionMode { get; set; }

            public ISharedDisposable<IGardatraDirectDetectionCameraContext> SharedContext { get; set; }

            public string FileNamePrefix { get; set; }

            public string Path { get; set; }

            public ImageFileFormat FileFormat { get; set; }

            public string AcquisitionRunId { get; set; }

            public bool RegisterAtDMP { get; set; }

            public string CameraName { get; set; }

            public bool StoreDarkReferenceImage { get; set; }

            public bool StoreGainReferenceImage { get; set; }
        }
    }
}
