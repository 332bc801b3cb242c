/*
 * Runs an EDX acquisition through an IOM EDX task. The constructor wraps the task's detector
 * context collection. Start pushes the current stop criterion to the IOM task before starting it,
 * and Wait and Abort forward to the IOM task.
 */
#region Using Directives
using Rendario.Applications.Common.Omp.Interface;
using Iom4AcquisitionRCW;
using System;
using IomAcquisitionEdxRCW;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.SuperX;
using TemApp.OneOmp.IOM4.Extensions;
#endregion

namespace TemApp.OneOmp.IOM4.Edx
{
    public class EdxTask : EdxTaskBase<IomAcquisitionEdxRCW.IEdxTask>
    {
        public EdxTask(IPlatformAccess platformAccess, IomAcquisitionEdxRCW.IEdxTask iomEdxTask, bool releaseTask = true)
            : base(platformAccess, iomEdxTask, releaseTask)
        {
            // DisposeStack comes from the base class, which the constructor chain has already
            // initialised by the time this line runs.
            EdxDetectorContexts = new EdxDetectorContexts(DisposeStack, iomEdxTask.DetectorContexts);
        }


        protected override Rendario.Applications.Common.Omp.Interface.IEdxDetectorContexts EdxDetectorContexts { get; }

        protected override Rendario.Applications.Common.Omp.Interface.IEdxStopCriterion StopCriterion { get; set; }

        protected override void Start()
        {
            // The converted stop criterion is assigned before Start, and its wrapper is disposed
            // once Start returns.
            using (IDisposable<IomAcquisitionEdxRCW.IEdxStopCriterion> iomEdxStopCriterion = StopCriterion.ToIomEdxStopCriterion())
            {
                IOMServerTask.StopCriterion = iomEdxStopCriterion.Object;
                IOMServerTask.Start();
            }
        }

        protected override void Wait()
        {
            IOMServerTask.Wait();
        }

        protected override void Abort()
        {
            IOMServerTask.Abort();
        }
    }
}
