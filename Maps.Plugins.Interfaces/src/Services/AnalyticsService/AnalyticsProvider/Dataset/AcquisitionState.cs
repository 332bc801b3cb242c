/*
 * Lists the states a dataset acquisition can be in; Idle is 0, so Error is 5.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset;

public enum AcquisitionState
{
    Idle = 0,
    Acquiring,
    Processing,
    Stopping,
    Stopped,
    Error,
}
