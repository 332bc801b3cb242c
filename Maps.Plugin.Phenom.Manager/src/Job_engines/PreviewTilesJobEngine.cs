/*
 * Runs a tile-set preview job on the microscope. The engine accepts only IPhenomPreviewTilesJob
 * jobs, looks up the job's tile layer, and drives a tile-preview execution built by the factory
 * through Setup, Execute and Complete. While the execution runs, its progress and status events
 * are forwarded. The running execution is kept in a field so that Stop can reach it from another
 * call.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Job_engines.Base;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Interfaces;
using Maps.Plugin.Phenom.Manager.Jobs.Interfaces;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System;

namespace Maps.Plugin.Phenom.Manager.Job_engines
{
    public class PreviewTilesJobEngine : OnlineJobEngine
    {
        private readonly IJobExecutionFactory jobExecutionFactory;
        private readonly ILayersManagerService layersManagerService;
        /// <summary>
        /// Fixed identifier that the constructor passes to the base engine.
        /// </summary>
        public static readonly Guid Guid = new Guid("{06174B3E-AAE0-48FE-8DCE-ADF4C37233C8}");
        /// <summary>
        /// Set only while StartCurrentJobWithMicroscopeAccess runs and null otherwise, so Stop does
        /// nothing when no preview is running.
        /// </summary>
        private IJobExecution currentTileSetPreviewExecution;
        public override bool SupportsStop => true;

        protected override string JobEngineDescription => "Phenom tile set preview job";
        public PreviewTilesJobEngine(IPhenomMicroscopeManager phenomMicroscopeManager, IJobExecutionFactory jobExecutionFactory, ILayersManagerService layersManagerService, IThreadPoolWrapper threadPoolWrapper)
            : base(threadPoolWrapper, Guid, phenomMicroscopeManager)
        {

            this.jobExecutionFactory = jobExecutionFactory;
            this.layersManagerService = layersManagerService;
        }

        public override bool CanServeJob(IJob job)
        {
            return job is IPhenomPreviewTilesJob;
        }

        /// <summary>
        /// No extra prerequisite callback is offered, and the check passes exactly when the job
        /// type is served.
        /// </summary>
        public override bool CheckPrerequisites(IJob job, out Tuple<string, Func<bool>> tupleCallback)
        {
            tupleCallback = null;
            return CanServeJob(job);
        }

        protected override void StartCurrentJobWithMicroscopeAccess()
        {
            var tileSetJob = CurrentJob as IPhenomPreviewTilesJob;
            try
            {
                CurrentActivityDescription = "Previewing tileset...";

                // This is a hard cast, so a found layer of another type raises
                // InvalidCastException, which the catch below does not translate.
                var tileLayer = (ITileLayer)layersManagerService.FindLayer(tileSetJob.TileLayerGuid);

                currentTileSetPreviewExecution = jobExecutionFactory.CreateTileSetJobExecution(CurrentJob, TileSetExecution.TilePreview, tileLayer);

                try
                {
                    currentTileSetPreviewExecution.ProgressChanged += ForwardProgress;
                    currentTileSetPreviewExecution.StatusChanged += ForwardStatus;
                    currentTileSetPreviewExecution.Setup();
                    currentTileSetPreviewExecution.Execute();
                }
                finally
                {
                    // Runs even when Setup or Execute throws, so the handlers are detached and
                    // Complete is called once Setup has been attempted.
                    currentTileSetPreviewExecution.ProgressChanged -= ForwardProgress;
                    currentTileSetPreviewExecution.StatusChanged -= ForwardStatus;
                    currentTileSetPreviewExecution.Complete();
                }
            }
            catch (HfwOutOfRangeException e)
            {
                // An HfwOutOfRangeException from setup, execution or completion becomes a
                // JobException with a user-facing hint. Other exceptions pass through unchanged.
                throw new JobException("The required HFW could not be set due to the current WD and HV values.\r\nTry to run the acquisition with different settings.", e);
            }
            finally
            {
                currentTileSetPreviewExecution = null;
            }
        }

        public override void Stop()
        {
            currentTileSetPreviewExecution?.Stop();
        }
    }
}
