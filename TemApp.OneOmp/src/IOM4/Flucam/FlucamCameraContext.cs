/*
 * Exposes a Flucam camera context's gain and a switch to HDR exposure settings through
 * IFlucamCameraContext. The explicit interface members run their protected virtual counterparts
 * inside COMUtils.Try, with FluCamException as the exception type, so subclasses can override the
 * behaviour. Switching to HDR swaps the exposure-settings object on the dispose stack for one made
 * by the owning detector, then gives the COM context the HDR view of the new settings.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.IOM4.Camera;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.OneOmp.Generic.Camera;

using IomAcquisitionCameraRCW;

namespace TemApp.OneOmp.IOM4.Flucam
{
    public class FlucamCameraContext : CameraContext<IIomFlucamCameraDetector, IFlucamContext>, IFlucamCameraContext
    {
        // IFlucamCameraContext
        protected virtual double Gain { get => IOMCameraContext.Gain; set => IOMCameraContext.Gain = value; }

        public FlucamCameraContext(IPlatformAccess platformAccess, IIomFlucamCameraDetector iomCameraDetector, IFlucamContext iomCameraContext, bool releaseTask = true) : base(platformAccess, iomCameraDetector, iomCameraContext, releaseTask)
        {
        }

        protected virtual void EnableHDRExposureSettings()
        {
            // Disposes the settings currently held before they are replaced, so the old object is
            // not left live on the DisposeStack beside the new one.
            DisposeStack.DisposeItem(DisposableCameraExposureSettings);
            // The detector ignores the acquisition-mode argument, so the singleton
            // NotCapAvailableCameraAcquisitionMode.Instance only fills the parameter; Push returns
            // the item, which keeps it both tracked and stored.
            DisposableCameraExposureSettings = DisposeStack.Push(IomCameraDetector.CreateHDRCameraExposureSettings(NotCapAvailableCameraAcquisitionMode.Instance));
            IOMCameraContext.ExposureSettings = CameraExposureSettings.IOMSource.As<ICameraHDRExposureSettings>();
        }

        #region Interface implementations

        // IFlucamCameraContext
        double IFlucamCameraContext.Gain
        {
            get => COMUtils.Try(() => Gain, typeof(FluCamException));
            set => COMUtils.Try(() => Gain = value, typeof(FluCamException));
        }

        void IFlucamCameraContext.EnableHDRExposureSettings()
        {
            EnableHDRExposureSettings();
        }

        #endregion Interface implementations
    }
}
