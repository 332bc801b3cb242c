/*
 * Event payload naming a job by its Guid, which is get-only and fixed at construction.
 */
using System;

namespace Maps.Plugins.Interfaces
{
    public class JobTimeEstimationEventArgs : EventArgs
    {
        public Guid JobGuid { get; }                

        public JobTimeEstimationEventArgs(Guid jobGuid)
        {
            JobGuid = jobGuid;
        }
    }
}
