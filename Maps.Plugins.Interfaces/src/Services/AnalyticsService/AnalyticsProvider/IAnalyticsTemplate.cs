/*
 * Per-template analytics settings that link a dataset Guid to a Maps template Guid; both ids are
 * read-only, while the flags and names can be set.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider;

public interface IAnalyticsTemplate
{
    bool IsTemplateEnabled { get; set; }
    Guid AnalyticsDatasetId { get; }
    bool IsAcquisitionEnabled { get; set; }
    Guid MapsTemplateId { get; }
    string NanominProcessingRecipe { get; set; }
    string SegmentationSettingsName { get; set; }
}
