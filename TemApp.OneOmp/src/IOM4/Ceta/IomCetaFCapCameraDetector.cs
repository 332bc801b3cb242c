/*
 * Extends the CAP camera detector with CetaF-specific factories for camera contexts,
 * acquisition-and-preview tasks and preview contexts. Each factory returns a new object wrapped in
 * an IDisposable, so the caller decides when it is released. MaximumNumberOfDoseFractions is
 * obtained through CacheProperty. Every interface member forwards to a protected virtual member,
 * so subclasses can replace any factory.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;

using Rendario.Applications.Common.Omp.Interface.Interface;

using Iom4AcquisitionRCW;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.OneOmp.IOM4.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.Ceta
{
    public class IomCetaFCapCameraDetector : IomCapCameraDetector, IIomCetaFCameraDetector
    {
        /// <summary>
        /// The value is produced by GetMaximumNumberOfDoseFractions and routed through
        /// CacheProperty under the property's own name as the key.
        /// </summary>
        protected virtual int MaximumNumberOfDoseFractions => CacheProperty(GetMaximumNumberOfDoseFractions, nameof(MaximumNumberOfDoseFractions));


        public IomCetaFCapCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IAcquisitionFactory iomAcquisitionFactory) : base(disposeStack, platformAccess, instrument, iomAcquisitionFactory)
        {
        }

        protected virtual IDisposable<ICetaFCameraContext> CreateCetaFCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            // The new context receives this detector and the given mode, and it is returned
            // wrapped so the caller owns its disposal.
            return new CetaFCapCameraContext(PlatformAccess, this, cameraAcquisitionMode).ToDisposable();
        }

        protected virtual IDisposable<ICameraAcquisitionAndPreviewTask> CreateAcquisitionAndPreviewTask(IDisposable<ICapCameraAcquisitionMode> disposableCameraAcquisitionMode)
        {
            // Unlike the other two factories, this one passes the disposable acquisition-mode
            // wrapper itself, not the bare mode, to the new task.
            return new CapCameraAcquisitionAndPreviewTask(PlatformAccess, disposableCameraAcquisitionMode).ToDisposable<ICameraAcquisitionAndPreviewTask>();
        }

        protected virtual IDisposable<ICameraPreviewContext> CreatePreviewContext(ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            // A fresh preview context is built for each call; nothing is reused across calls.
            return new CapCameraPreviewContext(this, cameraAcquisitionMode).ToDisposable<ICameraPreviewContext>();
        }

        /// <summary>
        /// The explicit interface members forward to the protected virtual members so subclass
        /// overrides are honoured.
        /// </summary>
        int IIomCetaFCameraDetector.MaximumNumberOfDoseFractions => MaximumNumberOfDoseFractions;
        IDisposable<ICetaFCameraContext> IIomCetaFCameraDetector.CreateCetaFCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode) => CreateCetaFCameraContext(cameraAcquisitionMode);
        IDisposable<ICameraAcquisitionAndPreviewTask> IIomCetaFCameraDetector.CreateAcquisitionAndPreviewTask(IDisposable<ICapCameraAcquisitionMode> disposableCameraAcquisitionMode) => CreateAcquisitionAndPreviewTask(disposableCameraAcquisitionMode);
        IDisposable<ICameraPreviewContext> IIomCetaFCameraDetector.CreatePreviewContext(ICapCameraAcquisitionMode cameraAcquisitionMode) => CreatePreviewContext(cameraAcquisitionMode);
    }
}
