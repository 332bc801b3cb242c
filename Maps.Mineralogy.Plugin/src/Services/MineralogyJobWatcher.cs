/*
 * Reacts to acquisition and stitching events, but only for tile layers whose mineralogy parameters
 * enable EDS acquisition. When such an acquisition starts, the connection service is connected;
 * when it stops or completes, it is disconnected. On completion a stitch is also queued if
 * autostitch is off. When a stitched result arrives, an export job is queued and moved to the
 * front of the processing queue. All of this work runs through the handlers subscribed in the
 * constructor, as the class has no other public members.
 */
using Maps.Common.PerseusBase;
using Maps.Mineralogy.Plugin.Jobs.TileSetExport;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Rendario.Applications.Perseus.Project;

namespace Maps.Mineralogy.Plugin.Services
{
    public class MineralogyJobWatcher
    {
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly ILayersManagerService layersManagerService;
        private readonly IBrukerConnectionService brukerConnectionService;
        private readonly IStitchingService stitchingService;
        private readonly IProcessingJobDirector processingJobDirector;

        /// <summary>
        /// The acquisition director and the stitching notification service are used only to
        /// subscribe handlers, so they are not stored.
        /// </summary>
        public MineralogyJobWatcher(
            IAcquisitionJobDirector acquisitionJobDirector,
            IProcessingJobDirector processingJobDirector,
            IStitchingNotificationService stitchingNotificationService,
            IMineralogyLayerDataService mineralogyLayerDataService,
            ILayersManagerService layersManagerService,
            IBrukerConnectionService brukerConnectionService,
            IStitchingService stitchingService
            )
        {
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.layersManagerService = layersManagerService;
            this.brukerConnectionService = brukerConnectionService;
            this.stitchingService = stitchingService;
            this.processingJobDirector = processingJobDirector;

            acquisitionJobDirector.JobStarted += AcquisitionJobDirector_JobStarted;
            acquisitionJobDirector.JobCompleted += AcquisitionJobDirector_JobCompleted;
            acquisitionJobDirector.JobStopped += AcquisitionJobDirector_JobStopped;

            stitchingNotificationService.OnTileSetStitched += StitchingNotificationService_OnTileSetStitched;
        }

        private void StitchingNotificationService_OnTileSetStitched(object sender, Plugins.Interfaces.Services.TileSetStitchedCompletionEventArgs e)
        {
            if (IsTileSetDesignatedForMineralogy(e.TileLayerThatWasStitched))
            {
                var projName = mineralogyLayerDataService.GetOrCreateParameters(e.TileLayerThatWasStitched).ReportingParameters.ProjectName;
                // An export needs the source layer, the stitched result layer and the target file
                // name; if any of them is null, no job is queued.
                if (e.TileLayerThatWasStitched == null || e.StitchingResultTargetFileName == null || e.ResultingStitchedLayer == null)
                    return;
                var exportJob = new MineralogyExportJob(e.TileLayerThatWasStitched, e.ResultingStitchedLayer, e.StitchingResultTargetFileName, projName);
                
                // The job is queued first and then moved ahead of the other waiting processing
                // jobs.
                processingJobDirector.QueueJob(exportJob);
                processingJobDirector.BringJobToFront(exportJob);
            }
        }

        private void AcquisitionJobDirector_JobStopped(object sender, JobEventArgs e)
        {
            if (IsJobAMineralogyJob(e.Job, out var tileSet))
            {
                brukerConnectionService.Disconnect();
            }
        }

        private void AcquisitionJobDirector_JobCompleted(object sender, JobEventArgs e)
        {
            if (IsJobAMineralogyJob(e.Job, out ITileLayer tileSet))
            {
                brukerConnectionService.Disconnect();
                // This handler queues a stitch only when Autostitch is off; when it is on, no
                // stitch request is made here.
                if (!stitchingService.Autostitch)
                {
                    stitchingService.QueueStitchJob(tileSet);
                }
            }
        }

        private void AcquisitionJobDirector_JobStarted(object sender, JobEventArgs e)
        {
            if (IsJobAMineralogyJob(e.Job, out var tileSet))
            {
                brukerConnectionService.Connect();
            }
        }

        /// <summary>
        /// A job qualifies only if it is a tile layer job, is not a preview job, and its layer is
        /// still found in the layers manager as an ITileLayer. tileSet is set whenever that layer
        /// is found, even when the result then turns out false.
        /// </summary>
        private bool IsJobAMineralogyJob(IJob job, out ITileLayer tileSet)
        {
            tileSet = null;
            if (job is ITileLayerJob tileLayerJob && !(job is ITilePreviewJob))
            {
                if (layersManagerService.FindLayer(tileLayerJob.TileLayerGuid) is ITileLayer tileSetLayer)
                {
                    tileSet = tileSetLayer;
                    return IsTileSetDesignatedForMineralogy(tileSet);
                }
            }
            return false;
        }

        /// <summary>
        /// The decision rests only on the layer's PerformEDSAcquisition flag.
        /// </summary>
        private bool IsTileSetDesignatedForMineralogy(ITileLayer tileSet) =>
            mineralogyLayerDataService.GetOrCreateParameters(tileSet).PerformEDSAcquisition;
    }
}
