/*
 * Job manager for acquisition jobs, registered under this plugin's GUID. It recognizes jobs by
 * type. InitializeJob reconnects an existing job to its tile layer, looked up through the layers
 * manager by the job's stored layer GUID, and to the services it needs. A job whose layer is not
 * found, or is not a tile layer, is not initialized and null is returned instead.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Jobs;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.JobControl;
using Maps.Plugins.Services.JobEngine;
using Maps.Plugins.Services.Layers.DataCache;

namespace Maps.Plugin.Phenom.Manager
{
    public class TilesetAcqusitionJobManager : JobManagerBase<AcquisitionJob>
    {
        private readonly ILayersManagerService layersManagerService;
        private readonly ILayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly IMicroscopeManager microscopeManager;
        private readonly IPhenomTileLayerManager tileLayerManager;
        private readonly IJobControlTimeEstimationService jobControlTimeEstimationService;

        public TilesetAcqusitionJobManager(IConfigurationProvider configurationProvider,
                                           ILayersManagerService layersManagerService,
                                           IJobControlTimeEstimationService jobControlTimeEstimationService,
                                           ILayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
                                           IMicroscopeManager microscopeManager,
                                           IPhenomTileLayerManager tileLayerManager) : base(PluginGuidHolder.Guid, configurationProvider)
        {
            this.layersManagerService = layersManagerService;
            this.jobControlTimeEstimationService = jobControlTimeEstimationService;
            this.tileLayerDataCache = tileLayerDataCache;
            this.microscopeManager = microscopeManager;
            this.tileLayerManager = tileLayerManager;
        }

        public override bool CanServe(IJob job)
        {
            // Any acquisition job is accepted, whatever its layer or state.
            return job is AcquisitionJob;
        }

        public override AcquisitionJob InitializeJob(AcquisitionJob job)
        {
            // The pattern match fails both when no layer is found and when the layer found is not
            // a tile layer.
            if (layersManagerService.FindLayer(job.TileLayerGuid) is Maps.Plugins.Interfaces.ITileLayer tileLayer)
            { 
                job.Initialize(tileLayer, tileLayerDataCache, microscopeManager, tileLayerManager, jobControlTimeEstimationService);
                return job;
            }

            return null;
        }
    }
}
