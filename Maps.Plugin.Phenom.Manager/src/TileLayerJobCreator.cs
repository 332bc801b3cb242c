/*
 * Produces the acquisition job for a tile layer. A job the director already holds for the same
 * layer GUID is reused; otherwise a new one is built from the injected cache, microscope, layer
 * manager and time-estimation services. In both cases the job is reset to not started, zero
 * progress and scheduled before it is returned, so creating a job again for a layer restarts the
 * existing one instead of adding a second.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Jobs;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.JobControl;
using Maps.Plugins.Services.Job;
using Maps.Plugins.Services.Layers.DataCache;
using Rendario.Applications.Perseus.Base;

namespace Maps.Plugin.Phenom.Manager
{
    public class TileLayerJobCreator : BaseTileLayerJobCreator
    {
        private readonly ILayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly IMicroscopeManager microscopeManager;
        private readonly IPhenomTileLayerManager tileLayerManager;
        private readonly IJobControlTimeEstimationService jobControlTimeEstimationService;

        public TileLayerJobCreator(IAcquisitionJobDirector jobDirector,
                                   ILayersManagerService layersManagerService,
                                   IJobControlTimeEstimationService jobControlTimeEstimationService,
                                   ILayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
                                   IMicroscopeManager microscopeManager,
                                   IPhenomTileLayerManager tileLayerManager) : base(jobDirector, layersManagerService)
        {
            // Ties this creator to the plugin identity shared with the template and job managers.
            this.PluginGuid = PluginGuidHolder.Guid;
            this.tileLayerDataCache = tileLayerDataCache;
            this.microscopeManager = microscopeManager;
            this.tileLayerManager = tileLayerManager;
            this.jobControlTimeEstimationService = jobControlTimeEstimationService;
        }

        public override IAcquisitionJob CreateJobForTileLayer(ITileLayer tileLayer)
        {
            var job = FindJob(tileLayer) ?? new AcquisitionJob(tileLayer, tileLayerDataCache, microscopeManager, tileLayerManager, jobControlTimeEstimationService);
            job.JobState = JobState.NotStarted;
            job.Progress = 0;
            job.IsScheduled = true;
            return job;
        }

        private AcquisitionJob FindJob(ITileLayer tileLayer)
        {
            // Matching is by tile layer GUID, against the director handed to the base constructor.
            return jobDirector.FindJob<AcquisitionJob>(job => job.TileLayerGuid == tileLayer.Guid);
        }
    }
}
