/*
 * A dataset parameter carrying a BSE high voltage as a double.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;
public interface IAnalyticsBseHighVoltage : IAnalyticsDatasetParameter
{
    double Value { get; set; }
}
