/*
 * Drives a capabilities acquisition mode as a camera task: Start, Stop, Abort, Wait and the task
 * state all go to the mode's AcquisitionControl. The control's ExposureFinished event is relayed
 * through RaiseExposureFinished. The base receives releaseTask: false.
 */
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    using ICapCameraAcquisitionMode = TemApp.OneOmp.Interfaces.CameraCapabilities.ICapCameraAcquisitionMode;
    using ICapAcquisitionControlEvents = TemApp.OneOmp.Interfaces.CameraCapabilities.ICapAcquisitionControlEvents;

    public class CapCameraTask : CameraTaskBase<ICapCameraAcquisitionMode>
    {
        protected ICapCameraAcquisitionMode CameraAcquisitionMode => this.IOMServerTask;
        protected override ICameraContext Context { get; set; }
        /// <summary>
        /// The state is read live from the acquisition control on each access; it is not stored in
        /// the task.
        /// </summary>
        protected override ServerTaskState State => this.CameraAcquisitionMode.AcquisitionControl.State;

        public CapCameraTask(IPlatformAccess platformAccess, ICapCameraAcquisitionMode cameraAcquisitionMode)
            : base(platformAccess, cameraAcquisitionMode, releaseTask: false)
        {
            // Subscribes in the constructor, so the handler is attached before any Start call can
            // be made on this task.
            this.SubscribeToEvents(this.CameraAcquisitionMode.AcquisitionControl.Events);
        }

        protected override void Start()
        {
            this.CameraAcquisitionMode.AcquisitionControl.Start();
        }

        protected override void Abort()
        {
            this.CameraAcquisitionMode.AcquisitionControl.Abort();
        }

        protected override void Stop()
        {
            this.CameraAcquisitionMode.AcquisitionControl.Stop();
        }

        protected override void Wait()
        {
            this.CameraAcquisitionMode.AcquisitionControl.Wait();
        }

        private void SubscribeToEvents(ICapAcquisitionControlEvents events)
        {
            // The matching unsubscribe action is pushed onto DisposeStack, so disposing the task
            // removes the handler and the control no longer holds a reference to this task.
            this.DisposeStack.Push(events.Associate(
                x => x.ExposureFinished += OnExposureFinished,
                x => x.ExposureFinished -= OnExposureFinished
            ));
        }

        private void OnExposureFinished()
        {
            RaiseExposureFinished();
        }
    }
}
