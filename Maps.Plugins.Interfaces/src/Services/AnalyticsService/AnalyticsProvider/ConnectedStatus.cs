/*
 * Lists four connection states, from Connected through NotConfigured.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider;
public enum ConnectedStatus {
    Connected,
    Error,
    NotActive,
    NotConfigured
}
