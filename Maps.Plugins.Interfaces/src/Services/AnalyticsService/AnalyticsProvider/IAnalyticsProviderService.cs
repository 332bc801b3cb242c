/*
 * Describes the analytics provider application: its name, which optional features it supports, and
 * its connection status and hint. The status, the hint and the provider itself each have a change
 * event, while the capability flags have none.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider;

public interface IAnalyticsProviderService
{
    string ProviderApplicationName { get; }
    bool HasDatasetParameters { get; }
    bool IsQueuingSupported { get; }
    bool IsDatasetCloningSupported { get; }

    event EventHandler ProviderChanged;
    ConnectedStatus ConnectedStatus { get; }
    event EventHandler ConnectedStatusChanged;
    string ConnectedStatusHint { get; }
    event EventHandler ConnectedStatusHintChanged;
}
