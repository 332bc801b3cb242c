/*
 * Wraps an IOM acquisition-and-preview server task and adds a preview context, a wait for the
 * preview, and single-frame viewing to the generic camera task. Assigning PreviewContext stores
 * the disposable wrapper and, when it is not null, passes the IOM preview context behind it to the
 * server task. Disposal releases the stored wrapper before the base task is disposed.
 */
using System;


using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Camera
{
    public class CameraAcquisitionAndPreviewTask : CameraTask<IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTask>, ICameraAcquisitionAndPreviewTask
    {
        private IDisposable<ICameraPreviewContext> DisposableCameraPreviewContext { get; set; }

        protected virtual IDisposable<ICameraPreviewContext> PreviewContext
        {
            get => DisposableCameraPreviewContext;
            set
            {
                DisposableCameraPreviewContext = value;
                // A null assignment only clears the stored wrapper; SetPreviewContext is not
                // called, so the server task keeps whatever preview context it was given before.
                if (DisposableCameraPreviewContext != null)
                {
                    IOMServerTask.SetPreviewContext(DisposableCameraPreviewContext.Object.IOMSource.As<IomAcquisitionCameraRCW.ICameraPreviewContext>());
                }             
            }
        }

        public CameraAcquisitionAndPreviewTask(IPlatformAccess platformAccess, IomAcquisitionCameraRCW.ICameraAcquisitionAndPreviewTask iomServerTask, bool releaseTask = true) 
            : base(platformAccess, iomServerTask, releaseTask)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Returns early so a second Dispose call does not dispose the preview wrapper again.
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                // Only the wrapper assigned most recently is disposed here, because the setter
                // does not dispose a wrapper it replaces.
                DisposableCameraPreviewContext?.Dispose();
            }

            base.Dispose(disposing);
        }

        protected virtual void WaitForPreview()
        {
            IOMServerTask.WaitForPreview();
        }

        protected virtual void ViewSingle(int frameNo)
        {
            IOMServerTask.ViewSingle(frameNo);
        }

        /// <summary>
        /// The explicit interface members go through the protected virtual members, so subclass
        /// overrides also apply to callers that use the interface.
        /// </summary>
        IDisposable<ICameraPreviewContext> ICameraAcquisitionAndPreviewTask.PreviewContext { get => PreviewContext; set => PreviewContext = value; }

        void ICameraAcquisitionAndPreviewTask.WaitForPreview() => WaitForPreview();
        void ICameraAcquisitionAndPreviewTask.ViewSingle(int frameNo) => ViewSingle(frameNo);
    }
}
