using System;
using Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset;
using Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.TileLayer.LayerData;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider
{
    /// <summary>
    /// PUBLIC API - AnalyticsProviders implement this interface
    /// Analytics Providers are responsible for post processing work that takes place post stitching operations
    /// </summary>
    public interface IAnalyticsProvider
    {
        /// <summary>
        /// Gives access to the provider's service.
        /// </summary>
        IAnalyticsProviderService ProviderService { get; }
        bool IsAcquisitionLicensed { get; }
        bool IntegratedAcquistionSupported { get; }

        /// <summary>
        /// Retrieves the tag attached to a layer that a analytics service can consume
        /// </summary>
        Guid GetDatasetId(ILayer layer);

        /// <summary>
        /// Retrieves a dataset that contains MetaData about a tile set and its tiles
        /// </summary>
        IAnalyticsDataset GetDataset(Guid layerGuid, IConfigurationProvider configurationProvider);
        /// <summary>
        /// Overload that takes the layer itself rather than its Guid.
        /// </summary>
        IAnalyticsDataset GetDataset(ILayer layer, IConfigurationProvider configurationProvider);
        
        /// <summary>
        /// Creates a new template ready to persist as analytics metadata
        /// </summary>
        IAnalyticsTemplate CreateTemplate(Guid mapsTemplateId, IAnalyticsDataset analyticsDataset);
        
        /// <summary>
        /// Persists the analytics template.
        /// </summary>
        void SaveTemplate(Guid mapsTemplateId, IAnalyticsDataset analyticsDataset);

        /// <summary>
        /// Retrieves an analytics template
        /// </summary>
        IAnalyticsTemplate GetTemplate(Guid mapsTemplateId);

        /// <summary>
        /// Check this before GetTemplate.
        /// </summary>
        bool HasTemplate(Guid mapsTemplateId);

        /// <summary>
        /// True if the service has templates AND they are deemed to be available
        /// </summary>
        bool IsTemplatesAvailable {get;}
        /// <summary>
        /// True if the service is available regardless if templates are avaialble or not
        /// </summary>
        bool IsAvailable {get;}


        /// <summary>
        /// The loaded dataset's aspect ratio
        /// "16:9", "4:3" for instance
        /// </summary>
        string SelectedAspectRatio {get;}
        event EventHandler SelectedAspectRatioChanged;
        event EventHandler ProviderChanged;
        event EventHandler StatusChanged;
        /// <summary>
        /// Current health of the provider, as an AnalyticsHealthStatus value.
        /// </summary>
        AnalyticsHealthStatus GetHealthStatus();

        IAnalyticsLayerData GetLayerData(ILayer layer);

        /// <summary>
        /// Runs after stitching, using the stitch job's target file.
        /// </summary>
        void PerformPostProcessing(ILayer layer, IImageLayer imageLayer, string stitchJobTargetFileName);

        /// <summary>
        /// Returns whether the tags were copied from the source to the target image.
        /// </summary>
        bool CopyImageTiffTags(string sourceImagePath, string targetImagePath);

        bool AreTiffTagsAvailable(string sourceImagePath);

        /// <summary>
        /// Enables the provider for the given type key.
        /// </summary>
        void EnableProvider(AnalyticsProviderType providerTypeKey);

        /// <summary>
        /// Disables the provider for the given type key.
        /// </summary>
        void DisableProvider(AnalyticsProviderType providerTypeKey);
    }
}
