/*
 * An X-ray spacing parameter holding both a double spacing value and a Length pixel size.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;

public interface IAnalyticsXRaySpacing : IAnalyticsDatasetParameter
{
    double Value { get; set; }
    Rendario.Types.Length PixelSize { get; set; }
}
