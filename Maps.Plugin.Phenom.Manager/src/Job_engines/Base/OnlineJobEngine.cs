using System;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Data.Job;

namespace Maps.Plugin.Phenom.Manager.Job_engines.Base
{
    /// <summary>
    /// Online job owns any dependency to the microscope, 
    /// therefore use exclusive lock if running this job.
    /// </summary>
    public abstract class OnlineJobEngine : BaseJobEngine
    {
        protected IPhenomMicroscopeManager phenomMicroscopeManager;

        public override bool UsesMicroscope => true;

        protected OnlineJobEngine(IThreadPoolWrapper threadPoolWrapper, Guid engineId, IPhenomMicroscopeManager phenomMicroscopeManager) 
            : base(threadPoolWrapper, engineId)
        {
            this.phenomMicroscopeManager = phenomMicroscopeManager;
        }

        /// <summary>
        /// The lock is held for the whole job and released even when it throws or is aborted.
        /// </summary>
        protected override void StartCurrentJob()
        {
            // within method use exclusive microscope lock
            using (phenomMicroscopeManager.CreateExclusiveLock())
            {
                StartCurrentJobWithMicroscopeAccess();
            }
        }

        protected abstract void StartCurrentJobWithMicroscopeAccess();
    }
}
