/*
 * Drives an IOM ICameraTask2 in the same way as CameraTask, but hands ICameraContext2 contexts to
 * the server task. It also relays the IOM OnExposureFinished event through RaiseExposureFinished.
 * The constructor subscribes only when the task exposes the event interface. The subscription is
 * placed on the dispose stack, so the handler is detached when the task is disposed.
 */
using IomAcquisitionCameraRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Camera
{
    public class CameraTask2: CameraTask2<ICameraTask2>
    {
        public CameraTask2(IPlatformAccess platformAccess, ICameraTask2 iomServerTask, bool releaseTask = true)
            : base(platformAccess, iomServerTask, releaseTask)
        {

        }
    }

    public class CameraTask2<TIOMICameraTask2>: CameraTaskBase<TIOMICameraTask2>
        where TIOMICameraTask2: class, ICameraTask2
    {
        private Rendario.Applications.Common.Omp.Interface.Interface.ICameraContext CameraContextInstance { get; set; }

        protected override Rendario.Applications.Common.Omp.Interface.Interface.ICameraContext Context
        {
            get => CameraContextInstance;
            set
            {
                CameraContextInstance = value;
                if (CameraContextInstance != null)
                {
                    // The context's IOM source must be an ICameraContext2, unlike CameraTask,
                    // which expects ICameraContext.
                    IOMServerTask.SetContext(CameraContextInstance.IOMSource.As<ICameraContext2>());
                }
            }
        }

        protected override Rendario.Applications.Common.Omp.Interface.Interface.ServerTaskState State => IOMServerTask.State.ToOmpServerTaskState();

        public CameraTask2(IPlatformAccess platformAccess, TIOMICameraTask2 iomServerTask, bool releaseTask = true) 
            : base(platformAccess, iomServerTask, releaseTask)
        {
            // The null check below covers IOM tasks that do not offer this event interface; for
            // them, no exposure-finished notifications are raised and only a warning is logged.
            ICameraTaskEvents3_Event eventSource = IOMServerTask.As<ICameraTaskEvents3_Event>();
          
            if (eventSource != null)
            {
                // Associate receives both the subscribe and the unsubscribe action; pushing its
                // result onto DisposeStack removes the handler when the task is disposed.
                DisposeStack.Push(eventSource.Associate((method) => method.OnExposureFinished += OnExposureFinished,
                    method => method.OnExposureFinished -= OnExposureFinished));
            }
            else
            {
                Log.Developer2.Warning("ICameraTaskEvents3_Event not supported");
            }
        }

        protected override void Start()
        {
            IOMServerTask.Start();
        }

        protected override void Abort()
        {
            IOMServerTask.Abort();
        }

        protected override void Stop()
        {
            IOMServerTask.Stop();
        }

        protected override void Wait()
        {
            IOMServerTask.Wait();
        }
        
        /// <summary>
        /// Relays the IOM callback to the base class's exposure-finished notification.
        /// </summary>
        private void OnExposureFinished()
        {
            RaiseExposureFinished();
        }
    }
}
