/*
 * Answers the host's plugin queries for tile layers of this platform; most capability checks
 * reduce to CanServe, which compares the layer's PluginGuid with this plugin's. Per-layer
 * acquisition parameters are read or created through the shared tile-layer data cache, and layer
 * creation, grid copy and channel split initialise or copy them there. Limits objects are built
 * lazily and cached by layer Guid in limitsCache, which both GetLimits overloads share; the shown
 * code adds entries but never removes or disposes them. Microscope connection changes are
 * forwarded as CanCreateTilesetChanged, and time and size estimates delegate to the estimator and
 * the layers service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;

using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Licensing.Interfaces;

using Rendario.Applications.Perseus.Base.Types;



using System.Threading;

using Maps.Licensing;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Plugin entry point for Aldalix tile sets. Each operation answers only for layers whose
    /// PluginGuid matches this plugin.
    /// </summary>
    public class PhenomTileLayerManager : IPhenomTileLayerManager
    {
        /// <summary>
        /// Keyed by layer Guid, so an entry created from a template is returned later for the layer
        /// with that Guid, and the reverse.
        /// </summary>
        private readonly Dictionary<Guid, IPhenomTileLayerLimits> limitsCache = new Dictionary<Guid, IPhenomTileLayerLimits>();

        /// <summary>
        /// May be null; most uses are guarded with ?. and then report the microscope as not
        /// connected.
        /// </summary>
        private readonly IPhenomMicroscopeManager microscopeManager;

        private readonly IAcquisitionTimeEstimator acquisitionTimeEstimator;

        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;

        private readonly ILayersManagerService layersManagerService;
        private readonly ILicenseService licenseService;

        public Guid PluginGuid => PluginGuidHolder.Guid;

        public PhenomTileLayerManager(
            IPhenomMicroscopeManager microscopeManager,
            IAcquisitionTimeEstimator acquisitionTimeEstimator,
            ILayersManagerService layersManagerService,
            ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
            ILicenseService licenseService)
        {
            this.microscopeManager = microscopeManager;
            this.acquisitionTimeEstimator = acquisitionTimeEstimator;
            this.layersManagerService = layersManagerService;
            this.tileLayerDataCache = tileLayerDataCache;
            this.licenseService = licenseService;
            // Subscribed for the life of this object; nothing in this class unsubscribes.
            if (microscopeManager != null)
            {
                microscopeManager.IsConnectedChanged += MicroscopeManager_IsConnectedChanged;
            }
        }

        private void MicroscopeManager_IsConnectedChanged(object sender, EventArgs e)
        {
            // Sends the current CanCreateTileset value, which is the new connection state.
            CanCreateTilesetChanged?.Invoke(this, CanCreateTileset);
        }

        public event EventHandler<OutlineEventArgs> OutlineColorChanged;

        public event EventHandler<bool> CanCreateTilesetChanged;

        public bool CanServe(ITileLayer layer)
        {
            // A null layer counts as not served rather than throwing.
            return layer != null && PluginGuid == layer.PluginGuid;
        }

        public void ApplyMicroscopeSettings(ITileLayer tileLayer)
        {
            // CanApplyMicroscopeSettings checks the connection and the layer's plugin; this method
            // calls the manager directly.
            microscopeManager.ApplyMicroscopeSettings(tileLayer);
        }

        public bool CanApplyMicroscopeSettings(ITileLayer tileLayer)
        {
            return microscopeManager?.IsConnected == true && CanServe(tileLayer);
        }

        public bool CanBeExported(ITileLayer layer)
        {
            return CanServe(layer);
        }

        /// <summary>
        /// The checks run in order and the first failure sets reasonWhyNot, so a layer of another
        /// platform reports that before any parameter or microscope problem. On success
        /// reasonWhyNot stays empty.
        /// </summary>
        public bool CanBeAcquired(ITileLayer layer, out string reasonWhyNot)
        {
            reasonWhyNot = string.Empty;
            if (!CanServe(layer))
            {
                reasonWhyNot = "Tile layer created for different platform";
                return false;
            }

            var parameters = tileLayerDataCache.GetParameters(layer);
            // A null result refuses acquisition instead of creating parameters for the layer.
            if (parameters == null)
            {
                reasonWhyNot = "No acquisition parameters available for the layer";
                return false;
            }

            if (microscopeManager == null || !microscopeManager.IsConnected)
            {
                reasonWhyNot = "Microscope not connected";
                return false;
            }

            if (microscopeManager?.IsLockedByExternalProcess == true)
            {
                reasonWhyNot = "Microscope is locked";
                return false;
            }

            // The license matters only when resuming: it blocks a layer that has some but not all
            // tiles acquired and has EDS enabled. A fresh layer with no acquired tiles, or a
            // finished one, passes without the license.
            if (!licenseService.GetLicense(LicenseOptionName.AldalixEds).IsActivated
                && layer.HasAcquiredTiles && !layer.AllTilesAreAcquired
                && parameters.EdsParameters.PerformEdsAcquisition)
            {
                reasonWhyNot = "Attempting to continue acquiring a aldalix EDS Tileset and Maps is not licensed for AldalixEDS.";
                return false;
            }

            return true;
        }

        public bool CanBeSparse(ITileLayer layer)
        {
            return CanServe(layer);
        }

        public bool CanReacquireTiles(ITileLayer layer)
        {
            return CanServe(layer);
        }

        public bool CanBeSplit(ITileLayer layer)
        {
            // No CanServe check here. Any layer can be split unless its cached parameters enable
            // EDS acquisition, and a layer with no cached parameters or no EDS parameters returns
            // true.
            var aldalixLayer = tileLayerDataCache.GetParameters(layer);
            if (aldalixLayer?.EdsParameters != null && aldalixLayer.EdsParameters.PerformEdsAcquisition)
            {
                return false;
            }
                
            return true;
        }

        public bool ClearOnDisplayPlaneChange(ITileLayer layer)
        {
            return CanServe(layer);
        }

        public ITileLayerLimits GetLimits(ITileLayer layer)
        {
            // Lookup is by Guid only, so a cached layer gets its existing limits, built from the
            // parameters it had then. There is no CanServe check, so parameters are created even
            // for another plugin's layer.
            if (!limitsCache.TryGetValue(layer.Guid, out IPhenomTileLayerLimits limits))
            {
                var acquisitionParameters = tileLayerDataCache.GetOrCreateParameters(layer);
                limits = new PhenomTileLayerLimits(layer, microscopeManager, acquisitionParameters);
                limitsCache.Add(layer.Guid, limits);
            }

            return limits;
        }

        public bool OnCreateNewTileLayer(ITileLayer layer, ITileSetTemplate template)
        {
            // A null template throws even for another plugin's layer, because this check comes
            // first.
            if (template == null)
            {
                throw new ArgumentNullException(nameof(template));
            }

            // Both the new layer and the template's layer must belong to this plugin; otherwise
            // nothing is set up.
            if (layer.PluginGuid != PluginGuid || template.TileLayer.PluginGuid != PluginGuid)
            {
                return false;
            }

            // Creates the layer's parameters in the cache if needed, and passes them to the
            // manager's ApplyMicroscopeSettings only while it is connected.
            var acquisitionParameters = tileLayerDataCache.GetOrCreateParameters(layer);

            if (microscopeManager?.IsConnected == true)
            {
                microscopeManager.ApplyMicroscopeSettings(acquisitionParameters);
            }

            foreach (var channelDef in layer.ChannelDefinitions)
            {
                // Resets each channel's display range to the full 0–255 span of 8-bit intensities.
                channelDef.UserMinPixelIntensity = 0;
                channelDef.UserMaxPixelIntensity = 255;
            }            

            return true;
        }

        public bool OnImportGrid(ITileLayer layer, ITileSetTemplate template)
        {
            return CanServe(layer);
        }

        /// <summary>
        /// No plugin data is carried over on export.
        /// </summary>
        public void OnExportLayer(ITileLayer sourceLayer, ITileLayer targetLayer, IConfigurationProvider targetProjectConfigurationProvider)
        {
        }

        public bool OnCopyGrid(ITileLayer srcLayer, ITileLayer destLayer)
        {
            // Only the source is checked, so a destination belonging to another plugin still gets
            // Aldalix parameters.
            if (srcLayer.PluginGuid != PluginGuid)
            {
                return false;
            }
            // Parameters are created for both layers if missing, so a source with no cached
            // parameters copies freshly created ones.
            var srcStitchingParams = tileLayerDataCache.GetOrCreateParameters(srcLayer);
            var stitchingParams = tileLayerDataCache.GetOrCreateParameters(destLayer);

            stitchingParams.CopyFrom(srcStitchingParams);

            // Resolution and HFW are also written onto the destination layer itself, with Hfw read
            // as meters.
            destLayer.SetScanResolution(srcStitchingParams.Resolution.Width, srcStitchingParams.Resolution.Height);
            destLayer.TileHfw = Length.FromMeters(srcStitchingParams.Hfw);

            return true;
        }

        public void OnSplitChannels(ITileLayer source, ITileLayer[] targets)
        {
            // No plugin check here. Each target gets a copy of the source parameters, which are
            // created first if missing; an empty targets array only creates the source entry.
            var sourceLayerParameters = tileLayerDataCache.GetOrCreateParameters(source);
            foreach (ITileLayer layer in targets)
            {
                var layerParameters = tileLayerDataCache.GetOrCreateParameters(layer);
                layerParameters.CopyFrom(sourceLayerParameters);
            }
        }

        public Color GetOutlineColor(ITileLayer layer)
        {
            // Lime for a selected layer, yellow otherwise, regardless of which plugin owns it.
            return layer.IsSelected ? Color.Lime : Color.Yellow;
        }

        public string DisplayName => "Phenom Tile Set";

        public string TileLayerDefaultName => "PhenomTileSet";

        public bool IsScanRotationSupported => true;

        public bool IsStageRotationSupported => false;
        
        public bool IsUserCreatable => true;

        /// <summary>
        /// Depends only on the connection; CanCreateTilesetChanged carries this value.
        /// </summary>
        public bool CanCreateTileset => microscopeManager?.IsConnected == true;

        public bool IsStitchingSupported(ITileLayer layer)
        {
            return CanServe(layer);
        }

        public bool CanAlign(AlignmentType alignmentType, ITileLayer tileLayer)
        {
            // Brightness/contrast is the only alignment offered.
            return alignmentType == AlignmentType.BrightnessContrast && CanServe(tileLayer);
        }

        public bool IsRegistrationSupported(ITileLayer tileLayer)
        {
            return CanServe(tileLayer);
        }

        public void HandleTilesDeQueuedByUser(List<(int, int)> tileRowCols, ITileLayer tileLayer)
        {                       
        }

        public PreviewTileLayerCreationParameters GetValidTileLayerCreationParameters(PreviewTileLayerCreationParameters parameters)
        {
            return parameters;
        }

        public async Task<DataSize> EstimateDataSizeAsync(ITileLayer layer, CancellationToken cancellationToken)
        {
            // Starts from zero and adds both estimates, which run concurrently. Task.WhenAll
            // rethrows if either fails or is cancelled; once it completes, reading Result does not
            // block. ConfigureAwait(false) lets the summing run off the caller's context.
            var dataSize = new DataSize(0, 0, 0);
            List<Task<DataSize>> tasks = new List<Task<DataSize>>();

            tasks.Add(layersManagerService.EstimateLayerCoreDataSize(layer, cancellationToken));
            tasks.Add(layersManagerService.EstimatePyramidDataSize(layer, cancellationToken));

            await Task.WhenAll(tasks).ConfigureAwait(false);
            foreach (var task in tasks)
            {
                dataSize += task.Result;
            }

            return dataSize;
        }

        /// <summary>
        /// Calls with force false; the result is typed as plain Task, so callers through this
        /// member can await it but cannot read the estimate.
        /// </summary>
        public Task EstimateTimeNeededAsync(ITileLayer layer) => EstimateAcquisitionTimeNeededAsync(layer);

        public async Task<TimeSpan?> EstimateAcquisitionTimeNeededAsync(ITileLayer layer, bool force = false)
        {
            // A null layer gives null, but a layer of another plugin throws NotSupportedException.
            if (layer == null)
            {
                return null;
            }

            if (!CanServe(layer))
            {
                throw new NotSupportedException("Only supports Phenom layers.");
            }

            // The estimator runs on the thread pool. With no estimator, or when it returns null,
            // the result is null; otherwise the seconds convert directly, so 90.5 gives 1 minute
            // 30.5 seconds.
            double? time = await Task.Run(
                () => acquisitionTimeEstimator?.EstimateAcquisitionTimeNeeded(layer, force));
            if (time != null)
            {
                return TimeSpan.FromSeconds(time.Value);
            }

            return null;
        }

        public async Task<TimeSpan?> EstimateSingleTileAcquisitionTimeAsync(ITileLayer layer)
        {
            if (layer == null)
            {
                return null;
            }

            if (!CanServe(layer))
            {
                throw new NotSupportedException("Only supports Phenom layers.");
            }

            // Same flow as EstimateAcquisitionTimeNeededAsync, but for one image and with no force
            // option.
            double? time = await Task.Run(
                () => acquisitionTimeEstimator?.EstimateSingleImageAcquisitionTime(layer));
            if (time != null)
            {
                return TimeSpan.FromSeconds(time.Value);
            }

            return null;
        }

        public IPhenomTileLayerLimits GetLimits(ITileSetTemplate template)
        {
            // Shares limitsCache with GetLimits(ITileLayer), keyed by the Guid of the template's
            // layer.
            if (!limitsCache.TryGetValue(template.TileLayer.Guid, out IPhenomTileLayerLimits limits))
            {
                // If the template carries no Aldalix parameters, the cast gives null and the
                // limits constructor throws ArgumentNullException.
                var acquisitionParameters = template.PluginParametersObject as PhenomAcquisitionParameters;
                limits = new PhenomTileLayerLimits(template.TileLayer, microscopeManager, acquisitionParameters);
                limitsCache.Add(template.TileLayer.Guid, limits);
            }

            return limits;
        }
    }
}
