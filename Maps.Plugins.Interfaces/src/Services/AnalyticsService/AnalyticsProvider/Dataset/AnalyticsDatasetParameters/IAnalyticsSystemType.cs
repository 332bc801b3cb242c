/*
 * A dataset parameter holding a system type as a string.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;

public interface IAnalyticsSystemType : IAnalyticsDatasetParameter
{
    string Value { get; set; }
}
