/*
 * Declares time tracking for jobs: an estimated time and a remaining time are set per job Guid and
 * can be unregistered again, remaining-time estimation is switched on or off per plugin Guid, and
 * a settable flag covers elapsed time.
 */
namespace Maps.Plugins.Interfaces.Services.JobControl
{
    using System;

    public interface IJobControlTimeEstimationService
    {
        bool IsElapsedTimeEnabled { get; set; }
        void SetTimeEstimation(Guid jobGuid, TimeSpan estimatedTime);
        void SetTimeRemaining(Guid jobGuid, TimeSpan remainingTime);
        void EnableRemainingTimeEstimationForPlugin(Guid pluginGuid);
        void DisableRemainingTimeEstimationForPlugin(Guid pluginGuid);

        void UnregisterJobTimeEstimation(Guid jobGuid);
    }
}
