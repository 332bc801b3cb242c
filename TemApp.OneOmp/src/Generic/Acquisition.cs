/*
 * Runs image acquisitions for the generic instrument on top of AcquisitionBase: it selects and
 * inserts cameras, passes CCD and FluCam captures to the detectors, and runs STEM raster
 * acquisitions. Each STEM request builds a StemAcquisition from a filter factory and a cleanup
 * callback, then stores it in the CurrentStemAcquisition slot. The Synchronization lock guards
 * that slot, and CheckPreviousStemAcquisition refuses to start while another acquisition is busy.
 * Snapshots prepare, start, wait and collect images; continuous imaging starts a background loop
 * that feeds pipeline frames into LiveImageUpdater until cancelled. Synchronized imaging is
 * prepared once and then stepped one frame at a time, and DeactivateAcquisition cancels the loop
 * and aborts the current acquisition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;
using Rendario.Imaging.gen.Scanning;
using Rendario.Imaging.Pipeline;
using IMetadata = Rendario.Common.gen.Metadata.IMetadata;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Generic.Camera;
using TemApp.OneOmp.Generic.Scanning;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using Rendario.Applications.Common.Logging;
using IPipelineSource = Rendario.Imaging.gen.Pipeline.IPipelineSource;

namespace TemApp.OneOmp.Generic
{
    public class Acquisition : AcquisitionBase
    {
        /// <summary>
        /// Each id is passed to the StemAcquisition it names and shows up in the "another
        /// acquisition is active" message. AcquireNextSynchronizedFrames compares
        /// CurrentStemAcquisition.Id with SynchronizedImagingId before it casts the acquisition to
        /// the synchronized type.
        /// </summary>
        private const string AcquireImagesWithMetadataId = "AcquireImagesWithMetadata";
        private const string ContinuousImagingId = "ContinuousImaging";
        private const string SynchronizedImagingId = "ActivateSynchronizedImaging";

        public Acquisition(IDisposeStack disposeStack, IInstrument instrument, IPlatformAccess platformAccess)
            : base(disposeStack, instrument, platformAccess)
        {
        }

        /// <summary>
        /// Gets or sets the current camera.
        /// </summary>
        /// <value>
        /// The current camera.
        /// </value>
        protected override ICameraDetector CurrentCamera
        {
            // Both accessors read Instrument.Detectors.Cameras on every call, so the result
            // follows the live state and insertion of the cameras. Setting the value can insert or
            // retract hardware.
            get { return GetCurrentCamera(Instrument.Detectors.Cameras); }
            set { SetCurrentCamera(value, Instrument.Detectors.Cameras); }
        }

        protected override IEnumerable<ICameraDetector> AvailableCameras
        {
            get { return Instrument.Detectors.Cameras; }
        }

        /// <summary>
        /// Indicates whether flucam is located on acquisition server
        /// </summary>
        protected override bool IsFlucamOnAcquisitionServer
        {
            get { return true; }
        }

        protected override ICameraSetting GetCameraSetting(string name)
        {
            // Takes the first camera whose Name matches exactly and pairs it with that camera's
            // default acquisition parameters; returns null when no name matches.
            var camera = Instrument.Detectors.Cameras.FirstOrDefault(x => x.Name == name);
            return camera == null ? null : new CameraSetting(camera, camera.GetDefaultAcqParams());
        }

        /// <summary>
        /// Acquires raster scan image.
        /// </summary>
        /// <param name="scanningDetector">The acquisition device.</param>
        /// <param name="scanParams">The scan parameters.</param>
        /// <returns>
        /// RawImage
        /// </returns>
        protected override RawImage AcquireImage(IScanningDetector scanningDetector, IRasterScanParams scanParams)
        {
            // Wraps the one detector in an array. First throws InvalidOperationException if the
            // acquisition returns no images.
            return AcquireImages(new IScanningDetector[] { scanningDetector }, scanParams).First().Value;
        }

        /// <summary>
        /// Acquires raster scan image.
        /// </summary>
        /// <param name="pixelatingDetector">The acquisition device.</param>
        /// <param name="scanParams">The scan parameters.</param>
        /// <returns>
        /// RawImage
        /// </returns>
        protected override RawImage AcquireImage(IPixelatingDetector pixelatingDetector, IRasterScanParams scanParams)
        {
            // Passes an empty scanning list so that only the pixelating detector is named. If
            // nothing is returned, FirstOrDefault yields a default pair whose Value is null, so
            // the caller gets null instead of an exception.
            return AcquireImages(new List<IScanningDetector>(), new[] { pixelatingDetector }, scanParams).FirstOrDefault()
                .Value;
        }

        /// <summary>
        /// Acquires raster scan images from multiple detectors.
        /// </summary>
        /// <param name="scanningDetectors">The set of scanning detectors.</param>
        /// <param name="scanParams">The scanning parameters.</param>
        /// <returns>
        /// RawImage
        /// </returns>
        protected override IEnumerable<KeyValuePair<string, RawImage>> AcquireImages(
            IList<IScanningDetector> scanningDetectors, IRasterScanParams scanParams)
        {
            // ToDictionary drops the metadata and keeps only RawImage; it throws ArgumentException
            // if two results share a key.
            return AcquireImagesWithMetadata(scanningDetectors, scanParams).ToDictionary(x => x.Key, x => x.Value.RawImage);
        }

        /// <summary>
        /// Acquires raster scan images from multiple detectors.
        /// </summary>
        /// <param name="scanningDetectors">The set of scanning detectors.</param>
        /// <param name="pixelatingDetectors">The set of pixelating detectors.</param>
        /// <param name="scanParams">The scanning parameters.</param>
        /// <returns>
        /// RawImage
        /// </returns>
        protected override IEnumerable<KeyValuePair<string, RawImage>> AcquireImages(IList<IScanningDetector> scanningDetectors,
            IList<IPixelatingDetector> pixelatingDetectors, IRasterScanParams scanParams)
        {
            return AcquireImagesWithMetadata(scanningDetectors, pixelatingDetectors, scanParams).ToDictionary(x => x.Key, x => x.Value.RawImage);
        }


        /// <summary>
        /// Acquires raster scan images from multiple detectors.
        /// </summary>
        /// <param name="scanningDetectors">The set of scanning detectors.</param>
        /// <param name="pixelatingDetectors">The set of pixelating detectors.</param>
        /// <param name="scanParams">The scanning parameters.</param>
        /// <returns>
        /// IEnumerable&lt;RawImageResult&gt;
        /// </returns>
        /// <exception cref="System.ArgumentNullException">scanningDetectors</exception>
        protected override IEnumerable<KeyValuePair<string, RawImageResult>> AcquireImagesWithMetadata(
            IList<IScanningDetector> scanningDetectors, IList<IPixelatingDetector> pixelatingDetectors, IRasterScanParams scanParams)
        {
            // Scanning detector names come first, then pixelating ones, and Prepare receives them
            // in that order.
            var detectorNames = scanningDetectors.Select(x => x.Name).Concat(pixelatingDetectors.Select(x => x.Name)).ToArray();
            return AcquireImagesWithMetadata(detectorNames, scanParams);
        }

        /// <summary>
        /// Acquires raster scan images from multiple detectors.
        /// </summary>
        /// <param name="scanningDetectors">The set of scanning detectors.</param>
        /// <param name="scanParams">The scanning parameters.</param>
        /// <returns>
        /// IEnumerable&lt;RawImageResult&gt;
        /// </returns>
        /// <exception cref="System.ArgumentNullException">scanningDetectors</exception>
        protected override IEnumerable<KeyValuePair<string, RawImageResult>> AcquireImagesWithMetadata(
            IList<IScanningDetector> scanningDetectors, IRasterScanParams scanParams)
        {
            return AcquireImagesWithMetadata(scanningDetectors.Select(x => x.Name).ToArray(), scanParams);
        }

        private IEnumerable<KeyValuePair<string, RawImageResult>> AcquireImagesWithMetadata(
            string[] detectorNames, IRasterScanParams scanParams)
        {
            // Declared outside the try so the finally block can reach whatever was created, even
            // when construction or Prepare fails.
            IStemAcquisition<SnapshotFilter, RawImageResult> stemAcquisition = null;

            // The finally block disposes the acquisition and clears CurrentStemAcquisition while it
            // still holds that acquisition, on every exit, including when Prepare, Start or Wait
            // throws, so a failed snapshot never blocks the next acquisition.
            try
            {
                // Holding one lock across the check, the construction, Prepare and Start means no
                // other thread can claim the slot in between.
                lock (Synchronization)
                {
                    CheckPreviousStemAcquisition();

                    // Prepare gets 1 and sixteen-bit depth here, while continuous imaging passes 0
                    // with eight bits. The cleanup callback disposes each snapshot filter.
                    stemAcquisition = new StemAcquisition<SnapshotFilter, RawImageResult>(
                        DisposeStack,
                        Instrument.Detectors,
                        Instrument.Scan,
                        AcquireImagesWithMetadataId,
                        ConnectSnapshotFilter,
                        snapshotFilter =>
                        {
                            snapshotFilter.Dispose();
                        });

                    // The slot is filled before Prepare, so a throwing Prepare still leaves the
                    // finally block an acquisition to dispose and clear.
                    CurrentStemAcquisition = stemAcquisition;
                    stemAcquisition.Prepare(detectorNames, scanParams, 1,
                        StemDetectorBitDepth.Sixteen);
                    stemAcquisition.Start();
                }
                // The events and the blocking Wait run outside the lock, so DeactivateAcquisition
                // can take the lock and Abort while this thread waits.
                RaiseAcquisitionStarted(stemAcquisition.FrameTime);
                stemAcquisition.Wait();
                RaiseAcquisitionFinished();

                return stemAcquisition.CollectImages((cameraName, snapshotFilter) =>
                {
                    // The image is cloned so the returned snapshot no longer depends on the filter
                    // that the disposal below releases.
                    var snapshot = snapshotFilter.GetImage().SafeClone();

                    // WHEN WE LEAVE THIS CODE BLOCK -> DISPOSE THE SnapshotFilter -> Dispose the Input with Reference Counting
                    snapshotFilter.Input.Disconnect();

                    IMetadata metadata = snapshotFilter.GetCOMMetadata(cameraName);
                    // The second RawImageResult argument is null; only the image, its metadata and
                    // the instrument's converter helper are supplied.
                    return new RawImageResult(snapshot, null, metadata, Instrument.MetadataConverterHelper);
                });
            }
            finally
            {
                lock (Synchronization)
                {
                    // This also runs on success, after CollectImages has built the results, so
                    // every snapshot acquisition is disposed once it returns.
                    DisposeStack.DisposeItem(stemAcquisition as IDisposable);
                    // The reference check keeps this call from clearing a newer acquisition that
                    // another thread may have stored since.
                    if (ReferenceEquals(CurrentStemAcquisition, stemAcquisition))
                    {
                        CurrentStemAcquisition = null;
                    }
                }
            }
        }

        /// <summary>
        /// Acquires the CCD image.
        /// </summary>
        /// <param name="cameraDetector">The camera.</param>
        /// <param name="exposureTime">The exposure time.</param>
        /// <param name="gain">The gain.</param>
        /// <returns>
        /// RawImage
        /// </returns>
        protected override RawImage AcquireCcdImage(IFluCamDetector cameraDetector, double exposureTime, double gain)
        {
            // Starts from the detector's default FluCam parameters and overrides only exposure
            // time and gain.
            var acqParams = cameraDetector.GetDefaultFluCamAcqParams();
            acqParams.ExposureTime = exposureTime;
            acqParams.Gain = gain;

            return AcquireCcdImage(cameraDetector, acqParams);
        }

        /// <summary>
        /// Acquires the CCD image.
        /// </summary>
        /// <param name="cameraDetector">The camera.</param>
        /// <param name="acqParams">The acq parameters.</param>
        /// <returns>
        /// RawImage
        /// </returns>
        protected override RawImage AcquireCcdImage(IFluCamDetector cameraDetector, IFlucamAcqParams acqParams)
        {
            // Only RawImage is returned; the rest of the detector's result is dropped, unlike the
            // ICameraSetting overload below.
            var acquisitionResult = cameraDetector.AcquireImage(acqParams);
            return acquisitionResult.RawImage;
        }

        /// <summary>
        /// Acquires the CCD image.
        /// </summary>
        /// <param name="camera">The camera.</param>
        /// <returns>
        /// RawImageResult
        /// </returns>
        protected override RawImageResult AcquireCcdImage(ICameraSetting camera)
        {
            return camera.Detector.AcquireImage(camera.AcqParams);
        }

        protected override RawImage ActivateCcdAcquisition(IContinuousAcquisition detector,
            ICameraAcqParams acqParams, long integrationCount)
        {
            // The detector's continuous mode is started with the given integration count, and its
            // returned image is passed straight back.
            return detector.StartContinuousAcquisition(acqParams, integrationCount);
        }

        protected override void DeactivateCcdAcquisition(IContinuousAcquisition detector)
        {
            detector.StopContinuousAcquisition();
        }

        protected override RawImage ActivateFlucamAcquisition(IFluCamDetector detector, IFlucamAcqParams acqParams,
            long integrationCount)
        {
            return detector.StartContinuousAcquisition(acqParams, integrationCount);
        }

        protected override void DeactivateFlucamAcquisition(IFluCamDetector detector)
        {
            detector.StopContinuousAcquisition();
        }

        protected override RawImage ActivateContinuousImaging(IScanningDetector scanningDetector, IRasterScanParams scanParams,
            long averageCount)
        {
            IStemAcquisition<IDisposable<IImagePipeline>, RawImage> stemAcquisition;
            Func<TemApp.OneOmp.HelperClasses.LiveImageUpdater> createLiveImageUpdater;

            lock (Synchronization)
            {
                // Any live-frame loop from an earlier continuous run is cancelled before the new
                // acquisition is built.
                CheckPreviousStemAcquisition();
                _cancellationTokenSource?.Cancel();

                // The factory ConnectImagePipelineForSnapshotFilter also stores its pipeline in
                // _imagingPipeline, and the cleanup callback does nothing, so that pipeline is not
                // disposed through this acquisition.
                stemAcquisition = new StemAcquisition<IDisposable<IImagePipeline>, RawImage>(
                    DisposeStack,
                    Instrument.Detectors,
                    Instrument.Scan,
                    ContinuousImagingId,
                    ConnectImagePipelineForSnapshotFilter,
                    pipeline => { });

                CurrentStemAcquisition = stemAcquisition;
                // Only the one scanning detector is prepared, with 0 and eight-bit depth.
                stemAcquisition.Prepare(
                    new[] { scanningDetector.Name },
                    scanParams,
                    0,
                    StemDetectorBitDepth.Eight);

                // The future is requested before Start so the first frame from the pipeline is not
                // missed; Result is read after the lock is released, so the acquisition can still
                // be aborted while the first frame is awaited.
                var future = _imagingPipeline.Object.GetFutureImageResultAsync();
                stemAcquisition.Start();
                // The lambda captures the future requested before Start, so the first frame is
                // read from it later.
                createLiveImageUpdater = () => new TemApp.OneOmp.HelperClasses.LiveImageUpdater(future.Result.Item1);
            }

            // Reading future.Result inside the factory blocks here until the first frame arrives,
            // with the lock already released.
            LiveImageUpdater = createLiveImageUpdater();

            // A fresh token source replaces the one cancelled above; both the loop and
            // DeactivateAcquisition use it through the shared field.
            _cancellationTokenSource = new CancellationTokenSource();
            UpdateFramesAsync(_cancellationTokenSource.Token);

            // The collect callback ignores its arguments and returns the current live image, and
            // First takes the first pair's image.
            return stemAcquisition.CollectImages((_, __) => LiveImageUpdater.LiveImage).First().Value;
        }

        /// <summary>
        /// Each pass waits until the pipeline delivers the next frame; cancellation also ends that
        /// wait. The returned task is not awaited,
        /// so exceptions from the loop are not seen by the caller.
        /// </summary>
        private Task UpdateFramesAsync(CancellationToken cancellationToken)
        {
            // The token is passed to Task.Run too, so a token that is already cancelled keeps the
            // loop from starting at all.
            return Task.Run(() =>
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    var future = _imagingPipeline.Object.GetFutureImageResultAsync();
                    // On cancellation Wait throws OperationCanceledException, which ends the loop
                    // inside the task.
                    future.Wait(cancellationToken);
                    var img = future.Result.Item1;
                    // LiveImageUpdater is read again on each pass, so frames go to whichever
                    // updater the property holds at that moment.
                    LiveImageUpdater.UpdateLiveImage(img);
                }
            }, cancellationToken);
        }

        /// <summary>
        /// Only prepares the synchronized acquisition and leaves it in the slot. The first call to
        /// AcquireNextSynchronizedFrames starts it.
        /// </summary>
        protected override void ActivateSynchronizedImaging(IList<IScanningDetector> scanningDetectors, IRasterScanParams scanParams)
        {
            IStemAcquisition<SnapshotFilter, RawImage> stemAcquisition = null;

            try
            {
                lock (Synchronization)
                {
                    CheckPreviousStemAcquisition();

                    stemAcquisition = new StemAcquisition<SnapshotFilter, RawImage>(
                        DisposeStack,
                        Instrument.Detectors,
                        Instrument.Scan,
                        SynchronizedImagingId,
                        ConnectSnapshotFilter,
                        filter =>
                        {
                            filter.Dispose();
                        });

                    CurrentStemAcquisition = stemAcquisition;
                    // The extra callback switches scanning to waveform vertical sync as the source
                    // and to externally triggered vertical frames.
                    stemAcquisition.Prepare(
                        scanningDetectors.Select(x => x.Name).ToArray(),
                        scanParams,
                        0,
                        StemDetectorBitDepth.Sixteen,
                        x =>
                        {
                            x.ScanSynchronizationSource =
                                SynchronizationSourceType.WaveformVerticalSync;
                            x.ScanSynchronization = ScanSynchronizationType
                                .ExternVerticalFrame;
                        });
                }
            }
            catch
            {
                // On failure the half-built acquisition is disposed, the slot is cleared if it
                // still holds it, and the exception is rethrown. On success the acquisition stays
                // in the slot for later frame calls.
                lock (Synchronization)
                {
                    DisposeStack.DisposeItem(stemAcquisition as IDisposable);
                    if (ReferenceEquals(CurrentStemAcquisition, stemAcquisition))
                    {
                        CurrentStemAcquisition = null;
                    }
                }
                throw;
            }
        }

        protected override IEnumerable<KeyValuePair<string, RawImage>> AcquireNextSynchronizedFrames()
        {
            IStemAcquisition<SnapshotFilter, RawImage> stemAcquisition;

            lock (Synchronization)
            {
                if (CurrentStemAcquisition == null || CurrentStemAcquisition.Id != SynchronizedImagingId)
                {
                    throw new InvalidOperationException("Stem acquisition is not synchronized");
                }
                // The cast relies on SynchronizedImagingId being used only by
                // ActivateSynchronizedImaging, which creates this exact generic type.
                stemAcquisition = (IStemAcquisition<SnapshotFilter, RawImage>)CurrentStemAcquisition;
            }

            try
            {
                // The first call after preparation starts the acquisition. Later calls find it no
                // longer idle and call Continue to move to the next frame.
                if (stemAcquisition.IsIdle)
                {
                    stemAcquisition.Start();
                }
                else
                {
                    stemAcquisition.Continue();
                }
                RaiseAcquisitionStarted(stemAcquisition.FrameTime);
                // Synchronize blocks outside the lock, so DeactivateAcquisition can still abort
                // while a frame is pending.
                stemAcquisition.Synchronize();
                RaiseAcquisitionFinished();

                // Unlike the snapshot path, images are returned straight from the filters without
                // cloning.
                return stemAcquisition.CollectImages((_, filter) => filter.GetImage());
            }
            catch
            {
                // Any failure ends synchronized imaging: the acquisition is disposed and the slot
                // is cleared with no reference check.
                lock (Synchronization)
                {
                    DisposeStack.DisposeItem(stemAcquisition as IDisposable);
                    CurrentStemAcquisition = null;
                }
                throw;
            }
        }

        protected override RawImage AcquireNextSynchronizedFrame()
        {
            // FirstOrDefault gives a null image when no frames are collected.
            return AcquireNextSynchronizedFrames().FirstOrDefault().Value;
        }

        protected override void DeactivateAcquisition()
        {
            lock (Synchronization)
            {
                // Cancellation comes before the null check so the live-frame loop stops even when
                // no STEM acquisition is stored.
                _cancellationTokenSource?.Cancel();
                if (CurrentStemAcquisition == null)
                {
                    return;
                }

                // Abort leaves the slot filled; the acquisition is disposed later by the finally
                // and catch blocks or by CheckPreviousStemAcquisition.
                CurrentStemAcquisition.Abort();
            }
        }

        protected override IEnumerable<IResolution> GetSupportedScanningResolutions()
        {
            return Instrument.Scan.GetSupportedScanningResolutions();
        }

        protected override RangeData<double> GetDwellTimeMinMax()
        {
            return Instrument.Scan.GetDwellTimeRange();
        }

        protected override IFluCamDetector FindFluCam()
        {
            // Returns the first camera implementing IFluCamCameraDetector and throws
            // FluCamException when none is found.
            var camera = AvailableCameras.FirstOrDefault(x => x is IFluCamCameraDetector);
            if (camera == null)
                throw new FluCamException("FluCam can not be found");

            return (IFluCamDetector)camera;
        }

        /// <summary>
        /// Example: with operational cameras A (insertable, retracted), B (not insertable) and C
        /// (FluCam, insertable, inserted), the inserted C is chosen. If C were retracted, the
        /// FluCam would be excluded and B preferred over A because it is not insertable. The result
        /// is null when no camera is operational.
        /// </summary>
        protected virtual ICameraDetector GetCurrentCamera(IList<ICameraDetector> availableCameras)
        {
            var connectedCameras =
                availableCameras.Where(x => x.State == CameraState.Operational).ToList();

            // first try to find the inserted camera
            var insertTrueCameras = connectedCameras.Where(x => x.Properties.Insertable);
            var camera = insertTrueCameras.FirstOrDefault(x => x.InsertionState == DetectorInsertionState.In);
            // if none of them is inserted, fall back to a camera that is not a FluCam
            if (camera == null)
            {
                var cameras = connectedCameras.Where(x => !(x is IFluCamDetector)).ToList();
                // prefer a camera that is not insertable
                var insertableCamera = cameras.FirstOrDefault(x => !x.Properties.Insertable);

                // otherwise use the first camera that is not a FluCam
                camera = insertableCamera ?? cameras.FirstOrDefault();
            }
            return camera;
        }

        protected virtual void SetCurrentCamera(ICameraDetector camera, IList<ICameraDetector> availableCameras)
        {
            // Requests to select a FluCam are ignored without error.
            if (camera is IFluCamDetector)
                return;

            // The camera is matched by Name against the list, so the list's instance is the one
            // that gets inserted. An unknown name is ignored.
            var currentCamera = availableCameras.FirstOrDefault(x => x.Name == camera.Name);
            if (currentCamera == null)
            {
                return;
            }

            // An insertable camera is checked and inserted; other inserted cameras are not
            // retracted on this path.
            if (currentCamera.Properties.Insertable)
            {
                ThrowWhenCameraNotOperational(currentCamera);

                currentCamera.Insert();
                return;
            }

            // Choosing a camera that is not insertable retracts every inserted insertable camera.
            // Each one is checked first, so a throw stops the loop and leaves earlier retractions
            // in place.
            var insertableCameras = availableCameras
                .Where(availableCamera => availableCamera.Properties.Insertable && availableCamera.InsertionState == DetectorInsertionState.In);

            foreach (var insertableCamera in insertableCameras)
            {
                ThrowWhenCameraNotOperational(insertableCamera);

                insertableCamera.Retract();
            }
        }

        private static void ThrowWhenCameraNotOperational(ICameraDetector camera)
        {
            if (camera.State != CameraState.Operational)
            {
                // The message joins the camera's CommercialName with its NotOperationalReason.
                throw new AcquisitionException(camera.CommercialName + " is not operational: " + camera.NotOperationalReason);
            }
        }

        /// <summary>
        /// Callers hold the Synchronization lock. It throws if the stored acquisition is busy, and
        /// disposes it if idle but leaves the slot for the caller to overwrite.
        /// </summary>
        private void CheckPreviousStemAcquisition()
        {
            if (CurrentStemAcquisition == null)
            {
                return;
            }
            if (!CurrentStemAcquisition.IsIdle)
            {
                throw new AcquisitionException("Cannot start acquisition when another acquisition (" +
                    CurrentStemAcquisition.Id + ") is active.");
            }
            DisposeStack.DisposeItem(CurrentStemAcquisition as IDisposable);
        }

        private static SnapshotFilter ConnectSnapshotFilter(IPipelineSource pipelineSource)
        {
            // The input is connected to the pipeline source before the filter is enabled.
            var snapshotFilter = new SnapshotFilter();
            snapshotFilter.Input.Connect(PipelineSource.FromIPipelineSource(pipelineSource));
            snapshotFilter.Enabled = true;

            return snapshotFilter;
        }

        /// <summary>
        /// Holds the pipeline from the latest ConnectImagePipelineForSnapshotFilter call;
        /// continuous imaging and the frame loop request frames from it through Object.
        /// </summary>
        private IDisposable<IImagePipeline> _imagingPipeline = null;
        /// <summary>
        /// Shared by ActivateContinuousImaging, the frame loop and DeactivateAcquisition to stop
        /// live updates.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// The single slot holding the active or last STEM acquisition; it is read and written
        /// under Synchronization.
        /// </summary>
        private IStemAcquisition CurrentStemAcquisition { get; set; }

        /// <summary>
        /// Guards CurrentStemAcquisition and the token source across threads that start, step and
        /// abort acquisitions.
        /// </summary>
        private object Synchronization { get; } = new object();

        private IDisposable<IImagePipeline> ConnectImagePipelineForSnapshotFilter(IPipelineSource pipelineSource)
        {
            // Uses CurrentCamera.Name, which runs the camera selection rules again, and overwrites
            // any earlier pipeline reference.
            _imagingPipeline =
                new ImagePipelineForSnapshotFilter(CurrentCamera.Name, pipelineSource).ToDisposable();
            return _imagingPipeline;
        }
    }
}
