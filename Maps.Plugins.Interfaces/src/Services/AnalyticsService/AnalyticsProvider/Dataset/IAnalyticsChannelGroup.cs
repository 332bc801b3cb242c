/*
 * Names a channel group for display and identifies it by Guid.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset;

public interface IAnalyticsChannelGroup
{
    string DisplayName { get; }
    Guid Guid { get; }
}
