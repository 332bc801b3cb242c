namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.VisibleLayerData;

using System.Collections.ObjectModel;
using System.ComponentModel;

/// <summary>
/// Information about what is shown in the overlay.
/// </summary>
public interface IAnalyticsVisibleLayerProperties: INotifyPropertyChanged, ICloneable
{
    /// <summary>
    /// The guid of the channel group which should be selected when the layer is shown.
    /// </summary>
    Guid? SelectedChannelGroupGuid { get; set; }

    /// <summary>
    /// The channels which are available in the overlay.
    /// </summary>
    ReadOnlyDictionary<Guid, IAnalyticsChannelProperties> ChannelProperties { get; }

    /// <summary>
    /// The channels group which are available in the overlay.
    /// </summary>
    ReadOnlyCollection<IAnalyticsChannelGroup> ChannelGroups { get; }

    /// <summary>
    /// Adds a new channel.
    /// </summary>
    void AddChannelProperties(Guid channelGuid, IAnalyticsChannelProperties analyticsChannelProperties);
    
    /// <summary>
    /// Adds a new channel group.
    /// </summary>
    void AddChannelGroup(IAnalyticsChannelGroup analyticsChannelGroup);
    
    /// <summary>
    /// Removes a channel.
    /// </summary>
    void RemoveChannelProperties(Guid channelGuid);
}
