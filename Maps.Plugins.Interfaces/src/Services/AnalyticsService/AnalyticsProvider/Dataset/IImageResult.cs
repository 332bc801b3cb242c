/*
 * One acquired image: its file path, channel Guid, metadata, the acquisition parameters used and
 * any extra result files.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset;
public interface IImageResult
{
    string Path { get; }
    Guid ChannelId { get; }
    Dictionary<string, string> Metadata { get; }
    AcquisitionParameters AcquisitionParameters { get; }
    List<IResultFile> ResultFiles { get; }
}
