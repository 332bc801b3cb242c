/*
 * Lists the four health states returned by an analytics provider's GetHealthStatus call.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider;
public enum AnalyticsHealthStatus {
    Connected,
    Error,
    ApplicationNotRunning,
    NotAvailable
}
