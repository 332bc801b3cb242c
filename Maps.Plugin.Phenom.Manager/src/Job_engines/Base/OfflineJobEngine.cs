using System;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Data.Job;

namespace Maps.Plugin.Phenom.Manager.Job_engines.Base
{
    /// <summary>
    /// Offline job owns no dependency to actual microscope usage, 
    /// therefore do not use exclusive lock if running this job.
    /// </summary>
    public abstract class OfflineJobEngine : BaseJobEngine
    {
        /// <summary>
        /// Runs without taking the microscope's exclusive lock.
        /// </summary>
        public override bool UsesMicroscope => false;

        protected OfflineJobEngine(IThreadPoolWrapper threadPoolWrapper, Guid engineId) : base(threadPoolWrapper, engineId)
        { }
    }
}
