/*
 * A dataset parameter carrying a tile image HFW as a double.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;
public interface IAnalyticsTileImageHFW : IAnalyticsDatasetParameter
{
    double Value { get; set; }
}
