/*
 * Base contract for every dataset parameter: availability, validity and a validity hint, each
 * paired with its own change event.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;
public interface IAnalyticsDatasetParameter
{
    bool IsAvailable { get; }
    event EventHandler IsAvailableChanged;
    bool IsValid { get; }
    event EventHandler IsValidChanged;
    string IsValidHint { get; }
    event EventHandler IsValidHintChanged;
}
