/*
 * A dataset parameter holding an external dataset identifier as a Guid.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;

public interface IAnalyticsExternalDatasetId : IAnalyticsDatasetParameter
{
    Guid Value { get; set; }
}
