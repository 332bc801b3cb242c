/*
 * A double-valued BSE threshold parameter that also raises a parameterless Action event, unlike
 * the EventHandler events of its base.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;
public interface IAnalyticsBseThreshold : IAnalyticsDatasetParameter
{
    double Value { get; set; }
    event Action ValueChanged;
}
