/*
 * A parameter holding an element list, set and read as lists of strings, with an event for list
 * changes.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;
public interface IAnalyticsElements : IAnalyticsDatasetParameter
{
    void SetElements(List<string> elements);
    List<string> GetElements();
    event EventHandler ElementsChanged;
}
