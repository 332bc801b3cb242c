namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.VisibleLayerData;

/// <summary>
/// Contains additional information about a channel.
/// </summary>
public interface IAnalyticsChannelProperties
{
    /// <summary>
    /// The periodic element to which the channel belongs.
    /// </summary>
    Element Element { get; }

    /// <summary>
    /// The group to which the channel belongs.
    /// </summary>
    Guid? ChannelGroupGuid { get; }
}
