/*
 * A dataset parameter holding the acquisition mode as a string, with a method that lists the mode
 * names it offers.
 */
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset.AnalyticsDatasetParameters;
using System.Collections.Generic;
public interface IAnalyticsAcquisitionMode : IAnalyticsDatasetParameter
{
    string Value { get; set; }
    IList<string> GetAvailableAcquisitionModes();
}
