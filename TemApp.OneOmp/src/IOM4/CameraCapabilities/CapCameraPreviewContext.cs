/*
 * Presents a capabilities acquisition mode as a camera preview context, taking frames from the
 * dose-fraction preview output and the camera name from the IOM detector. The base receives
 * releaseContext: false.
 */
using TemApp.OneOmp.Base;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    using ICapCameraAcquisitionMode = TemApp.OneOmp.Interfaces.CameraCapabilities.ICapCameraAcquisitionMode;
    using IPipelineSource = Rendario.Imaging.gen.Pipeline.IPipelineSource;

    public class CapCameraPreviewContext : CameraPreviewContextBase<ICapCameraAcquisitionMode>
    {
        protected IIomCameraDetector IomCameraDetector { get; }
        protected ICapCameraAcquisitionMode CameraAcquisitionMode => this.IOMCameraPreviewContext;
        protected override IPipelineSource PreviewOutput => this.CameraAcquisitionMode.DoseFractionPreview.Output;
        protected override string CameraName => this.IomCameraDetector.Name;

        public CapCameraPreviewContext(IIomCameraDetector iomCameraDetector, ICapCameraAcquisitionMode cameraAcquisitionMode)
            : base(cameraAcquisitionMode, releaseContext: false)
        {
            // A null detector throws here, in the constructor, and not at the first read of
            // CameraName.
            IomCameraDetector = iomCameraDetector.ThrowWhenNull(nameof(iomCameraDetector));
        }
    }
}
