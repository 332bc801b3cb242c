/*
 * A dataset parameter carrying a grain size as a double.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;
public interface IAnalyticsGrainSize : IAnalyticsDatasetParameter
{
    double Value { get; set; }
}
