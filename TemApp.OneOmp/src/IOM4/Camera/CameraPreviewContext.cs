/*
 * Wraps an IOM camera preview context. The non-generic class fixes the IOM interface type, and the
 * generic class holds the members. CameraName is read from the IOM context's camera on each
 * access, while PreviewOutput always throws NotSupportedException.
 */
using System;
using Rendario.Imaging.gen.Pipeline;
using IomAcquisitionCameraRCW;
using TemApp.OneOmp.Base;

namespace TemApp.OneOmp.IOM4.Camera
{
    public class CameraPreviewContext : CameraPreviewContext<ICameraPreviewContext>
    {
        public CameraPreviewContext(ICameraPreviewContext iomCameraPreviewContext, bool releaseContext = true) : base(iomCameraPreviewContext, releaseContext)
        {
        }
    }

    public class CameraPreviewContext<TIOMICameraPreviewContext> : CameraPreviewContextBase<TIOMICameraPreviewContext>
        where TIOMICameraPreviewContext: class, ICameraPreviewContext
    {
        protected override string CameraName => IOMCameraPreviewContext.Camera.Name;
        protected override IPipelineSource PreviewOutput => throw new NotSupportedException();

        public CameraPreviewContext(TIOMICameraPreviewContext iomCameraPreviewContext, bool releaseContext = true) : base(iomCameraPreviewContext, releaseContext)
        {
        }
    }
}
