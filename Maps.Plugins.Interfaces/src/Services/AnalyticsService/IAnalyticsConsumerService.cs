/*
 * Describes a plugin that consumes analytics. It is identified by PluginGuid and answers per layer
 * whether analytics apply. It updates a tile layer from a setup result, and it yields imaging
 * settings objects that can be loaded from or saved to a file and compared.
 */
using System;
using Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider;
using Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset;

namespace Maps.Plugins.Interfaces.Services.AnalyticsService;
public interface IAnalyticsConsumer
{
    Guid PluginGuid {get;}
    bool AnalyticsAvailableForLayer(ILayerPluginInfo layerPluginInfo);
    void UpdateTileLayer(ITileLayer tileLayer, IAnalyticsSetupResult setupResult);
    IAnalyticsConsumerImagingSettings GetCurrentImagingSettings();
    IAnalyticsConsumerImagingSettings GetImagingSettingsForTileLayer(ITileLayer tileLayer);
    IAnalyticsConsumerImagingSettings LoadImagingSettings(string file);
    /// <summary>
    /// Receives the provider itself, so the consumer can build its template datasets through that
    /// provider.
    /// </summary>
    void CreateTemplateDatasets(IAnalyticsProvider provider);
}

public interface IAnalyticsConsumerImagingSettings
{
    void Save(string file);
    bool AreEqual(IAnalyticsConsumerImagingSettings otherImagingSettings);
}
