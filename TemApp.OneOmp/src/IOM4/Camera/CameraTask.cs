/*
 * Drives an IOM camera task. Start, Abort, Stop and Wait are passed straight to the IOM server
 * task, and State is converted to the application's task state on each read. Assigning Context
 * stores the wrapper and, when it is not null, hands the IOM ICameraContext behind it to the
 * server task. The non-generic class fixes the IOM task interface.
 */
using IomAcquisitionCameraRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Camera
{
    public class CameraTask: CameraTask<ICameraTask>
    {
        public CameraTask(IPlatformAccess platformAccess, ICameraTask iomServerTask, bool releaseTask = true) 
            : base(platformAccess, iomServerTask, releaseTask)
        {
        }
    }

    public class CameraTask<TIOMICameraTask>: CameraTaskBase<TIOMICameraTask>
        where TIOMICameraTask: class, ICameraTask
    {
        private Rendario.Applications.Common.Omp.Interface.Interface.ICameraContext CameraContextInstance { get; set; }

        protected override Rendario.Applications.Common.Omp.Interface.Interface.ICameraContext Context
        {
            get => CameraContextInstance;
            set
            {
                CameraContextInstance = value;
                // A null assignment clears only the stored wrapper; the server task keeps the
                // context it was last given.
                if (CameraContextInstance != null)
                {
                    // The context's IOM source is converted to the IOM ICameraContext interface,
                    // so the assigned context must wrap that IOM type.
                    IOMServerTask.SetContext(CameraContextInstance.IOMSource.As<ICameraContext>());
                }
            }
        }

        /// <summary>
        /// Not cached: each read queries the IOM server task and converts the result.
        /// </summary>
        protected override Rendario.Applications.Common.Omp.Interface.Interface.ServerTaskState State => IOMServerTask.State.ToOmpServerTaskState();

        public CameraTask(IPlatformAccess platformAccess, TIOMICameraTask iomServerTask, bool releaseTask = true) 
            : base(platformAccess, iomServerTask, releaseTask)
        {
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
    }
}
