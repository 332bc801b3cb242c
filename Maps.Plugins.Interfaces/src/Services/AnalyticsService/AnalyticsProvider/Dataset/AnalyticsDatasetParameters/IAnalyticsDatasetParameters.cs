/*
 * Groups the twelve typed parameters of one dataset behind read-only properties; every property
 * type extends the shared parameter base, so callers can check availability and validity the same
 * way for each.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;
public interface IAnalyticsDatasetParameters
{
    /// <summary>
    /// Only getters here; values change through each parameter's own Value setter or, for elements,
    /// through SetElements.
    /// </summary>
    IAnalyticsDwellTime DwellTime { get; }
    IAnalyticsElements Elements { get; }
    IAnalyticsAcquisitionMode AcquisitionMode { get; }
    IAnalyticsXRaySpacing XRaySpacing { get; }
    IAnalyticsGrainSize GrainSize { get; }
    IAnalyticsBseThreshold BseThreshold { get; }
    IAnalyticsTileImageHFW TileImageHfw { get; }
    IAnalyticsExternalDatasetId ExternalDatasetId { get; }
    IAnalyticsBseDwellTime BseDwellTime { get; }
    IAnalyticsBseHighVoltage BseHighVoltage { get; }
    IAnalyticsSystemType SystemType { get; }
    IAnalyticsProcessingRecipe ProcessingRecipe { get; }
}
