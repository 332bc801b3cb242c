using System;

using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;

using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4.Camera;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.Falcon
{
    /// <summary>
    /// Represents the Falcon EC camera detector.
    /// </summary>
    /// <seealso cref="IomCameraDetector" />
    /// <seealso cref="IIomFalconECCameraDetector" />
    public class IomFalconECCameraDetector : IomCameraDetector<IomAcquisitionCameraRCW.IFalconEC>, IIomFalconECCameraDetector
    {
        /// <summary>
        /// This detector reports fixed answers rather than querying the camera: only varidistant
        /// and EER fractionation are offered, and equidistant fractionation is never offered.
        /// </summary>
        bool IIomFalconECCameraDetector.SupportsEquidistantFractionation => false;
        bool IIomFalconECCameraDetector.SupportsVaridistantFractionation => true;
        bool IIomFalconECCameraDetector.SupportsEerFractionation => true;
        /// <summary>
        /// The explicit interface member forwards to the protected virtual property, so a subclass
        /// can change the limit without reimplementing the interface.
        /// </summary>
        int IIomFalconECCameraDetector.MaximumNumberOfDoseFractions => MaximumNumberOfDoseFractions;

        /// <summary>
        /// LZW-compressed TIFF output is never offered by this detector, whatever the server
        /// version.
        /// </summary>
        bool IIomFalconECCameraDetector.SupportsTiffLzwFileFormat => false;

        /// <summary>
        /// Gets the maximum number of fractions.
        /// </summary>
        protected virtual int MaximumNumberOfDoseFractions => IOMCameraDetector.MaximumNumberOfFractions;

        /// <summary>
        /// Initializes a new instance of the <see cref="IomFalconECCameraDetector"/> class.
        /// </summary>
        /// <param name="disposeStack">The stack at which all disposables instanced by this class will be added.</param>
        /// <param name="platformAccess">Reference to the platform access.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomCameraDetector">The OMP camera.</param>
        public IomFalconECCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IomAcquisitionCameraRCW.IFalconEC iomCameraDetector)
          : base(disposeStack, platformAccess, instrument, iomCameraDetector, false)
        { }

        /// <summary>
        /// Creates Falcon EC camera context.
        /// </summary>
        protected virtual IDisposable<IFalconECContext> CreateFalconECContext()
        {   // getting falcon EC context is creating a new object, so the COM must be synchronized.
            // The COM call runs through the COM dispatcher because it creates a new COM object;
            // calling it directly from another thread would bypass that synchronization.
            var iomCameraContext = PlatformAccess.COMDispatcher.Invoke(() => IOMCameraDetector.CreateFalconECContext(), DispatcherPriority.Normal);
            // The context is wrapped so that disposing it releases the COM context, because the
            // releaseContext argument keeps its default of true.
            return new FalconECCameraContext(PlatformAccess, this, iomCameraContext).ToDisposable();
        }

        /// <summary>
        /// Creates a Falcon EC camera acquisition and preview task.
        /// </summary>
        protected virtual IDisposable<ICameraAcquisitionAndPreviewTask> CreateAcquisitionAndPreviewTask()
        {   // getting the acquisition and preview task is creating a new object, so the COM must be synchronized.
            // As with the context, creating the task goes through the COM dispatcher at normal
            // priority.
            var iomCameraAcquisitionAndPreviewTask = PlatformAccess.COMDispatcher.Invoke(() => IOMCameraDetector.CreateAcquisitionAndPreviewTask(), DispatcherPriority.Normal);
            return new CameraAcquisitionAndPreviewTask(PlatformAccess, iomCameraAcquisitionAndPreviewTask).ToDisposable();
        }

        /// <summary>
        /// Creates Falcon EC preview context.
        /// </summary>
        protected virtual IDisposable<ICameraPreviewContext> CreatePreviewContext()
        {   // getting Falcon EC preview context is creating a new object, so the COM must be synchronized.
            // The preview context is also created on the COM dispatcher; the returned wrapper
            // releases it on dispose by default.
            var iomCameraContext = PlatformAccess.COMDispatcher.Invoke(() => IOMCameraDetector.CreateFalconPreviewContext(), DispatcherPriority.Normal);
            return new FalconPreviewContext(iomCameraContext).ToDisposable();
        }

        /// <summary>
        /// The acquisition mode argument is ignored here, because this detector builds its contexts
        /// from the camera object itself and not from a CAP acquisition mode.
        /// </summary>
        IDisposable<IFalconECContext> IIomFalconECCameraDetector.CreateFalconECContext(ICapCameraAcquisitionMode cameraAcquisitionMode) => CreateFalconECContext();

        /// <summary>
        /// The disposable acquisition mode is neither used nor disposed here; whoever passed it in
        /// still owns it.
        /// </summary>
        IDisposable<ICameraAcquisitionAndPreviewTask> IIomFalconECCameraDetector.CreateAcquisitionAndPreviewTask(IDisposable<ICapCameraAcquisitionMode> cameraAcquisitionMode) => CreateAcquisitionAndPreviewTask();

        /// <summary>
        /// The acquisition mode is ignored, as with the other factory methods of this detector.
        /// </summary>
        IDisposable<ICameraPreviewContext> IIomFalconECCameraDetector.CreatePreviewContext(ICapCameraAcquisitionMode cameraAcquisitionMode) => CreatePreviewContext();
    }
}
