/*
 * Drives a fractionation-capable Ceta camera detector. It builds acquisition modes and camera
 * contexts through the IOM detector, has the revisor push the acquisition parameters into a
 * context, and then runs the acquisition. When intermediate images are requested for a
 * dose-fraction mode whose storage is registered at the DMP, the fractions file is handed to the
 * offloading handler. Every requested offload is reported in a finally step, whether or not the
 * acquisition succeeded. Only equidistant fractionation is advertised. Frame time, the
 * aligned-fraction multiplier and intermediate image definitions throw NotSupportedException
 * unless a derived class overrides them, and the storage location and fraction verification always
 * throw.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Imaging;

using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Generic.Camera;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.OneOmp.IOM4;
using Omp.Shared.DMP;


namespace TemApp.OneOmp.Generic.Ceta
{
    public class CetaFCameraDetector : CameraDetectorBase<TemApp.OneOmp.Interfaces.IIomCetaFCameraDetector, ICetaFAcqParams, ICetaFCameraContext, IRevisor<ICetaFAcqParams, ICetaFCameraContext>>, ICetaFCameraDetector
    {
        #region Virtual properties (can be overridden in derived class)

        protected virtual int MaximumNumberOfDoseFractions => IomCameraDetector.MaximumNumberOfDoseFractions;

        /// <summary>
        /// Reading FrameTime through IFractionating throws unless a derived class overrides this.
        /// </summary>
        protected virtual double FrameTime => throw new NotSupportedException();

        protected virtual int MultiplierForAlignedFractions => throw new NotSupportedException();

        #endregion

        #region Constructors

        public CetaFCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IIomCetaFCameraDetector iomCameraDetector, IRevisor<ICetaFAcqParams, ICetaFCameraContext> revisor) : base(disposeStack, platformAccess, instrument, iomCameraDetector, revisor)
        {
        }

        #endregion

        #region Implementation of CameraDetectorBase

        protected override ICameraAcqParams GetDefaultAcqParams()
        {
            return new CetaFAcqParams(IomCameraDetector, this);
        }

        /// <summary>
        /// Revises in a temporary context built from the parameters' own acquisition mode; both are
        /// disposed once the revisor returns, and errors are mapped to CameraDetectorException with
        /// the message built below.
        /// </summary>
        protected override void ReviseParameters(ICetaFAcqParams acqParams)
        {
            COMUtils.Try(() =>
            {
                using (var acquisitionMode = CreateCameraAcquisitionMode(acqParams.GetCapAcquisitionMode()))
                using (var cameraContext = IomCameraDetector.CreateCetaFCameraContext(acquisitionMode.Object))
                {
                    Revisor.ReviseParameters(acqParams, cameraContext.Object, false);
                }
            }, typeof(CameraDetectorException), x => "Error while revising parameters (" + ErrorCodes.OverrideCOMMessage(x, nameof(ReviseParameters)) + ").");
        }

        /// <summary>
        /// Always uses the dose-fraction recording mode, whatever mode the parameters name, and
        /// reads the frame count after PrepareCameraContext has set and revised the parameters on
        /// the context.
        /// </summary>
        protected virtual int ReviseContextAndGetNumberOfFrames(ICetaFAcqParams acqParams)
        {
            return COMUtils.Try(() =>
            {
                using (var acquisitionMode = CreateCameraAcquisitionMode(CapAcquisitionMode.DoseFractionRecording))
                using (var cameraContext = PrepareCameraContext(acquisitionMode.Object, acqParams))
                {
                    return cameraContext.Object.NumberOfFrames;
                }
            });
        }

        protected override RawImageResult AcquireImage(ICetaFAcqParams acqParams)
        {
            var offloadTasks = new Dictionary<Rendario.Applications.Common.Omp.Interface.Types.OffloadImageType, Task>();
            // Read before the try block so the finally step can report offloads under this prefix;
            // empty when no fraction storage parameters are set.
            string applicationsFileNamePrefix = acqParams.FractionStorageParameters?.FileNamePrefix ?? String.Empty;

            try
            {
                PrepareGenericAcquisitionSettings(acqParams);

                // Wrapped as a shared disposable because RegisterFractionsFileAsync takes the mode
                // in that form.
                using (var cameraAcquisitionMode = CreateCameraAcquisitionMode(acqParams.GetCapAcquisitionMode()).ToSharedDisposable())
                using (var cameraContext = PrepareCameraContext(cameraAcquisitionMode.Object, acqParams))
                {
                   var rawImageResult = AcquireImage(cameraAcquisitionMode.Object, cameraContext.Object);

                    // Fractions are registered only when all four checks pass: intermediate images
                    // requested, a mode that records dose fractions, DMP-type storage parameters,
                    // and RegisterAtDMP set.
                    if (acqParams.Readout.IntermediateImages
                        && cameraAcquisitionMode.Object.SupportsDoseFractionRecording
                        && acqParams.FractionStorageParameters is IDMPImageStorageParameters dmpFractionStorageParameters
                        && dmpFractionStorageParameters.RegisterAtDMP)
                    {
                        // The file prefix is read from the mode's fractionation settings, not from
                        // the parameters' storage prefix used in the finally step.
                        string fileNamePrefixWithImageTypePostFix = cameraAcquisitionMode.Object.DoseFractionationFactory.FractionationSettings.FileNamePrefix;

                        var offloadTask = RegisterFractionsFileAsync(cameraAcquisitionMode, Offloading.OffloadingHandler, acqParams, Name, Instrument.StorageInformation.RootStoragePath, fileNamePrefixWithImageTypePostFix);
                        // A null task means nothing was registered, so no entry is added.
                        if (offloadTask != null)
                        {
                            offloadTasks.Add(Rendario.Applications.Common.Omp.Interface.Types.OffloadImageType.Fractions, offloadTask);
                        }
                    }
                   
                   return rawImageResult;
                }
            }
            catch (Exception x)
            {
                // Two ThrowWhen checks run first; if neither throws, the error becomes an
                // AcquisitionException that keeps the original message or, when that is empty, a
                // generic one.
                ThrowWhenPacketLossIssue(x);
                this.ThrowWhenDoseProtectorActive(x);
                throw (ErrorCodes.OverrideCOMException<AcquisitionException>(x, string.IsNullOrEmpty(x.Message) ? "Error while acquiring CCD image." : x.Message));
            }
            finally
            {
                // Runs on success and failure alike, after the mode and context are disposed; when
                // nothing was registered the dictionary is passed empty.
                OffloadingHandlerUtils.AllOffloadsRequested(Offloading.OffloadingHandler, applicationsFileNamePrefix, offloadTasks);
            }
        }

        protected override IDisposable<ICameraContext> CreateCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return IomCameraDetector.CreateCetaFCameraContext(cameraAcquisitionMode);
        }

        /// <summary>
        /// The caller owns the returned context and must dispose it; the revisor has already
        /// applied the single-acquisition parameters to it.
        /// </summary>
        protected override IDisposable<ICetaFCameraContext> PrepareCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode, ICetaFAcqParams acqParams)
        {
            var disposable = IomCameraDetector.CreateCetaFCameraContext(cameraAcquisitionMode);
            Revisor.SetParametersAndReviseContextForSingleAcquisition(acqParams, disposable.Object);
            return disposable;
        }

        protected virtual Task<Task<Rendario.Applications.Common.Omp.Interface.Types.OffloadResult>> RegisterFractionsFileAsync(ISharedDisposable<ICapCameraAcquisitionMode> capCameraAcquisitionMode, IOffloadingHandler handler, IFractionatingParams fractionatingParams, string cameraId, string rootStoragePath, string fileNamePrefixWithImageTypePostFix)
        {
            return capCameraAcquisitionMode.RegisterFractionsFileAsync(handler, fractionatingParams, cameraId, rootStoragePath, fileNamePrefixWithImageTypePostFix);
        }

        protected virtual void SaveIntermediateImagesDefinition(ISubFrameParams subframeParams)
        {
            throw new NotSupportedException();
        }

        protected override IDisposable<ICameraAcquisitionAndPreviewTask> CreateAcquisitionAndPreviewTask(ISharedDisposable<ICapCameraAcquisitionMode> sharedCameraAcquisitionMode)
        {
            return IomCameraDetector.CreateAcquisitionAndPreviewTask(sharedCameraAcquisitionMode);
        }

        protected override IDisposable<ICameraPreviewContext> CreatePreviewContext(ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return IomCameraDetector.CreatePreviewContext(cameraAcquisitionMode);
        }

        protected override bool SupportsOffloading => true;

        #endregion

        #region Implementation of IPreview

        RawImageResult IPreview.AcquirePreviewImage(ICameraAcqParams acqParams)
        {
            // A parameter object that is not ICetaFAcqParams throws InvalidCastException here.
            return AcquirePreviewImage((ICetaFAcqParams)acqParams);
        }

        #endregion

        #region Implementation of ICetaFCameraDetector

        int ICetaFCameraDetector.ReviseContextAndGetNumberOfFrames(ICetaFAcqParams acqParams)
        {
            return ReviseContextAndGetNumberOfFrames(acqParams);
        }

        #endregion

        #region Implementation of IFractionating

        /// <summary>
        /// Equidistant fractionation is the only scheme reported as supported.
        /// </summary>
        bool IFractionating.SupportsEquidistantFractionation => true;

        bool IFractionating.SupportsVaridistantFractionation => false;

        bool IFractionating.SupportsEerFractionation => false;

        int IFractionating.MaximumNumberOfDoseFractions => MaximumNumberOfDoseFractions;

        double IFractionating.FrameTime => FrameTime;

        int IFractionating.MultiplierForAlignedFractions => MultiplierForAlignedFractions;

        void IFractionating.SaveIntermediateImagesDefinition(ISubFrameParams subframeParams)
        {
            SaveIntermediateImagesDefinition(subframeParams);
        }

        /// <summary>
        /// Both accessors always throw, and as explicit implementations they cannot be overridden
        /// by a derived class.
        /// </summary>
        string IFractionating.IntermediateImagesStorageLocation
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        SetupVerResult IFractionating.VerifyFractions(ICameraAcqParams acqParams, out IVaridistantFractionation varidistantFractionation)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
