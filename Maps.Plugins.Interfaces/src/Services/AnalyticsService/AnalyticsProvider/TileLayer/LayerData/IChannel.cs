/*
 * Identifies a channel by Guid and exposes its display metadata.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.TileLayer.LayerData;
public interface IChannel
{
    Guid Id { get; }
    IAnalyticsChannelMetadata ChannelMetadata { get; }
}
