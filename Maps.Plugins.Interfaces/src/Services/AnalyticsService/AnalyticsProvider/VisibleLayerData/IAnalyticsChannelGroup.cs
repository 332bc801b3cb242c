namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.VisibleLayerData;

/// <summary>
/// A group of channels which are related to each other.
/// </summary>
public interface IAnalyticsChannelGroup
{
    /// <summary>
    /// String to be displayed in UI for the current channel group.
    /// </summary>
    string DisplayName { get; }

    /// <summary>
    /// The unique ID for the current channel group.
    /// </summary>
    Guid Guid { get; }
}
