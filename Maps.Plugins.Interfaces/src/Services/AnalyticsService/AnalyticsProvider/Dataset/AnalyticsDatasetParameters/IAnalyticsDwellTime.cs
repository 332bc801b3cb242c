/*
 * A dataset parameter carrying a dwell time as a double.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;

public interface IAnalyticsDwellTime : IAnalyticsDatasetParameter
{
    double Value { get; set; }
}
