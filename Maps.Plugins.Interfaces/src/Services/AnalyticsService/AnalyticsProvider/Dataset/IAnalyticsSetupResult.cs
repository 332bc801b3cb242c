/*
 * The result of a dataset setup: an optional resolution width and height, a dwell time and a flag
 * telling whether the provider was set up properly.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset;

using Rendario.Types;

public interface IAnalyticsSetupResult
{
    int? ResolutionWidth { get; set; }
    int? ResolutionHeight { get; set; }
    Dwell DwellTime { get; set; }
    bool IsProviderSetupProperly { get; set; }
}
