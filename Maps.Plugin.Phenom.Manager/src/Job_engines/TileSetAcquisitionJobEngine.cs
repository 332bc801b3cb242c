/*
 * Online job engine that serves tile set acquisition jobs with microscope access. Each start
 * clears the job's error message, finds the tile layer by its Guid, and asks the factory for an
 * Acquisition execution. It forwards the execution's progress and status events, runs Setup and
 * then Execute, and always unhooks the events and calls Complete. An HFW range failure becomes a
 * skipped job with a user message, and Stop reaches the running execution through a shared field.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager.Job_engines.Base;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory;
using Maps.Plugin.Phenom.Manager.Jobs.Interfaces;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System;

namespace Maps.Plugin.Phenom.Manager.Job_engines
{
    public class TileSetAcquisitionJobEngine : OnlineJobEngine
    {
        private readonly IJobExecutionFactory jobExecutionFactory;
        private readonly ILayersManagerService layersManagerService;
        /// <summary>
        /// Holds the running execution so that Stop, called from outside the job, can reach it; it
        /// is null between jobs.
        /// </summary>
        private JobExecutions.Interfaces.IJobExecution currentTileSetAcquisitionExecution;

        public override bool SupportsStop => true;
        protected override string JobEngineDescription => "Phenom tile set acquisition job";
        public TileSetAcquisitionJobEngine(
            IPhenomMicroscopeManager phenomMicroscopeManager,
            IJobExecutionFactory jobExecutionFactory,
            ILayersManagerService layersManagerService,
            IThreadPoolWrapper threadPoolWrapper)
            : base(threadPoolWrapper, new Guid("{4741492D-0AB6-490F-8075-71B298EBCCF1}"), phenomMicroscopeManager)
        {
            this.jobExecutionFactory = jobExecutionFactory;
            this.layersManagerService = layersManagerService;

        }

        public override bool CanServeJob(IJob job)
        {
            return job is IPhenomTileSetAcquisitionJob;
        }

        /// <summary>
        /// The only prerequisite is the job type, and there is never a callback to offer.
        /// </summary>
        public override bool CheckPrerequisites(IJob job, out Tuple<string, Func<bool>> tupleCallback)
        {
            tupleCallback = null;
            return CanServeJob(job);

        }

        public override void Stop()
        {
            currentTileSetAcquisitionExecution?.Stop();
        }

        protected override void StartCurrentJobWithMicroscopeAccess()
        {
            // Clears a message left by a previous run of this job before anything can fail.
            SetAcquisitionErrorMessage(null);
            var phenomTileSetAcquisitionJob = CurrentJob as IPhenomTileSetAcquisitionJob;
            try
            {
                CurrentActivityDescription = "Acquiring tileset...";

                ITileLayer associatedTileLayer = (ITileLayer)layersManagerService.FindLayer(phenomTileSetAcquisitionJob.TileLayerGuid);
                currentTileSetAcquisitionExecution = jobExecutionFactory.CreateTileSetJobExecution(CurrentJob, TileSetExecution.Acquisition, associatedTileLayer);

                try
                {
                    currentTileSetAcquisitionExecution.ProgressChanged += this.ForwardProgress;
                    currentTileSetAcquisitionExecution.StatusChanged += this.ForwardStatus;

                    currentTileSetAcquisitionExecution.Setup();
                    currentTileSetAcquisitionExecution.Execute();
                }
                finally
                {
                    currentTileSetAcquisitionExecution.ProgressChanged -= this.ForwardProgress;
                    currentTileSetAcquisitionExecution.StatusChanged -= this.ForwardStatus;

                    currentTileSetAcquisitionExecution.Complete();
                }

            }
            catch (HfwOutOfRangeException ex)
            {
                var message = "The required HFW could not be set due to the current WD and HV values.\r\nTry to run the acquisition with different settings.";
                SetAcquisitionErrorMessage(message);
                throw new JobSkippedException(message, ex);
            }
            catch (JobSkippedException ex)
            {
                SetAcquisitionErrorMessage(ex.Message);
                throw;
            }
            finally
            {
                // Cleared in every case, so a later Stop does nothing.
                currentTileSetAcquisitionExecution = null;
            }
        }

        /// <summary>
        /// The hard cast relies on CanServeJob having accepted only IPhenomTileSetAcquisitionJob
        /// instances.
        /// </summary>
        private void SetAcquisitionErrorMessage(string message)
        {
            ((IPhenomTileSetAcquisitionJob)CurrentJob).AcquisitionErrorMessage = message;
        }
    }
}
