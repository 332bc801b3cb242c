/*
 * Display data for a channel: its name, WPF color, additive flag, free-form metadata and an
 * optional channel group Guid.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.TileLayer.LayerData;

using System.Windows.Media;

public interface IAnalyticsChannelMetadata
{
    string Name { get; }
    Color Color { get; }
    bool IsAdditive { get; }
    Dictionary<string, object> Metadata { get; }
    Guid? ChannelGroupGuid { get;}
}
