/*
 * A dataset parameter holding a processing recipe as a string.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;

public interface IAnalyticsProcessingRecipe : IAnalyticsDatasetParameter
{
    string Value { get; set; }
}
