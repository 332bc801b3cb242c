/*
 * Event payload pairing a job Guid with its remaining time; RemainingTime is nullable, so handlers
 * must allow for it having no value.
 */
using System;

namespace Maps.Plugins.Interfaces
{
    public class JobTimeRemainingEventArgs : EventArgs
    {
        public Guid JobGuid { get; }
        public TimeSpan? RemainingTime { get; }
        
        public JobTimeRemainingEventArgs(Guid jobGuid, TimeSpan? remainingTime)
        {
            JobGuid = jobGuid;
            RemainingTime = remainingTime;
        }
    }
}
