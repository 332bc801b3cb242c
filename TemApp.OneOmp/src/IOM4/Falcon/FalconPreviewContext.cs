using IomAcquisitionCameraRCW;

using Rendario.Imaging.gen.Pipeline;

using TemApp.OneOmp.IOM4.Camera;

namespace TemApp.OneOmp.IOM4.Falcon
{
    /// <summary>
    /// Represents the Falcon EC preview context object.
    /// </summary>
    /// <seealso cref="CameraPreviewContext{IOMCameraPreviewContext}" />
    public class FalconPreviewContext : CameraPreviewContext<IFalconPreviewContext>
    {
        /// <summary>
        /// Gets the IOM preview output.
        /// </summary>
        protected override IPipelineSource PreviewOutput => IOMCameraPreviewContext.PreviewOutput;

        /// <summary>
        /// Initializes a new instance of the <see cref="FalconPreviewContext" /> class.
        /// </summary>
        /// <param name="iomCameraContext">The IOM camera context.</param>
        /// <param name="releaseContext">if set to <c>true</c> release the COM object in Dispose method.</param>
        public FalconPreviewContext(IFalconPreviewContext iomCameraContext, bool releaseContext = true)
          : base(iomCameraContext, releaseContext) { }
    }
}
