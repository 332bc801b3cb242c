/*
 * Keeps a registry of analytics providers keyed by AnalyticsProviderType, exposes one of them as
 * Current, and lets SetAnalyticsProvider pick which key is active. Consumers are registered and
 * later looked up by plugin Guid. The layer-level availability check and tile layer update have
 * the same shapes as the matching IAnalyticsConsumer methods. AnalyticsProviderChanged is the
 * event tied to provider selection.
 */
using System;
using System.Collections.Generic;
using Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider;
using Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset;

namespace Maps.Plugins.Interfaces.Services.AnalyticsService
{
    /// <summary>
    /// Analytics Service returns Read only Analytic data.
    /// </summary>
    public interface IAnalyticsService
    {
        bool IsAvailable {get;}
        IAnalyticsProvider Current {get;}

        AnalyticsProviderType CurrentProviderType { get; }

        List<AnalyticsProviderType> RegisteredAnalyticsProviderTypes {get;}

        void SetAnalyticsProvider(AnalyticsProviderType providerTypeKey);

        void RegisterAnalyticsProvider(AnalyticsProviderType providerTypeKey, IAnalyticsProvider analyticsProvider);
        
        bool AnalyticsAvailableForLayer(ILayerPluginInfo layer);

        void UpdateTileLayer(ITileLayer layer,  IAnalyticsSetupResult setupResult);

        void RegisterAnalyticsConsumer(IAnalyticsConsumer analyticsConsumer);

        IAnalyticsConsumer GetAnalyticsConsumer(Guid pluginGuid);

        event EventHandler AnalyticsProviderChanged;
    }
}
