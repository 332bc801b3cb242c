/*
 * Names an extra file produced with an image result and gives that file.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset;
public interface IResultFile
{
    string Name { get; }
    string File { get; }
}
