/*
 * A dataset parameter carrying a BSE dwell time as a double.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;

public interface IAnalyticsBseDwellTime : IAnalyticsDatasetParameter
{
    double Value { get; set; }
}
