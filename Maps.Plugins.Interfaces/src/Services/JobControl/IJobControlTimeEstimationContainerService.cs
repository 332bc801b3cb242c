namespace Maps.Plugins.Interfaces.Services.JobControl;

/// <summary>
/// A service for components which handles time estimations. This includes both measuring the time the job's been alive and the estimated amount of
/// time left of it.
/// </summary>
public interface IJobControlTimeEstimationContainerService
{
    /// <summary>
    /// Should a time has been left to complete the acquisition be shown to the user.
    /// </summary>
    bool IsElapsedTimeEnabled { get; }

    /// <summary>
    /// Notifies when the estimated time of completion by the given job has changed.
    /// </summary>
    event EventHandler<JobTimeEstimationEventArgs> JobTimeEstimationChanged;

    /// <summary>
    /// Notifies when the remaining time of the given job has changed.
    /// </summary>
    event EventHandler<JobTimeRemainingEventArgs> JobTimeRemainingChanged;

    /// <summary>
    /// Gets the estimated time of completion by the given job, if estimated.
    /// </summary>
    /// <param name="jobGuid">The guid of the job to get the time estimation for.</param>
    /// <returns>If empty - plugin did not provide estimated time for the given job, if there is a valid time span,
    /// the job's estimation is equal to it.</returns>
    TimeSpan? GetJobTimeEstimation(Guid jobGuid);

    /// <summary>
    /// Gets the remaining time of the given job, if alive.
    /// </summary>
    /// <param name="jobGuid">The guid of the job to get the remaining time for.</param>
    /// <returns>If empty - job does not exist, if there is a valid time span, it is the job's remaining time.</returns>
    TimeSpan? GetJobRemainingTime(Guid jobGuid);

    /// <summary>
    /// Does the given plugin supports presenting remaining time estimations.
    /// </summary>
    /// <param name="pluginGuid">The guid of the plugin to check whether it supports remaining time estimation.</param>
    /// <returns>If empty - plugin did not provide remaining time estimation settings, if there is a valid value, the plugin settings is equal to it.</returns>
    bool? GetIsRemainingTimeEstimationEnabledForPlugin(Guid pluginGuid);
}
