/*
 * Runs an EDS reprocessing job on a thread-pool thread and recomputes every acquired tile of its
 * layer from stored data. Start records the job and layer and queues ReProcessing. That method
 * prepares channels, clears earlier results on the first run, processes each acquired tile, and
 * then normalizes or denormalizes each one. It then deletes raw data if it is not to be kept and
 * records the parameters that were used. State and Progress are stored on the job itself, and each
 * change is announced through the engine's events. Stop only raises a flag and cancels the token,
 * and the worker checks the flag between tiles.
 */
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System;
using System.Linq;
using System.Threading;

namespace Maps.Plugin.ChemiSem.Manager
{
	public class EdsReprocessingJobEngine : IJobEngine
	{
		private readonly IEdsStatisticsService edsStatisticsService;
		private readonly IEdsTileProcessing edsTileProcessing;
		private readonly IEdsDataStorageService edsDataStorageService;
		private readonly ITileSetNormalizationDataService tileSetNormalizationDataService;
		private readonly IElementColorProvider elementColorProvider;
		private readonly IEdsChannelsManager edsChannelsManager;
		private readonly ILayersManagerService layersManagerService;
		private readonly IMixedLoggingService loggingService;
		private readonly IEdsParametersProvider edsParametersProvider;
		private readonly IThreadPoolWrapper threadPoolWrapper;
		private IEdsReprocessingJob reprocessingJob;
		private ITileLayer tileLayer;
		/// <summary>
		/// Set by Stop on the caller's thread and polled by the worker before every tile, so a tile
		/// already being processed finishes first.
		/// </summary>
		private bool stopRequested;
		/// <summary>
		/// Replaced at the start of each run; its token reaches only the normalization pass.
		/// </summary>
		private CancellationTokenSource cancellationTokenSource;
		private string currentActivityDescription = string.Empty;

		private static readonly Guid enginenGuid = new Guid("{913224FA-C1DC-41E9-9849-2067EE04FC6D}");
		public Guid EngineGuid => enginenGuid;

		public bool UsesMicroscope => false;

		public IJob CurrentJob => reprocessingJob;

		public bool CanStart => true;

		public bool SupportsStop => true;

		public event EventHandler CanStartChanged;
		public event EventHandler StateChanged;
		public event EventHandler ProgressChanged;
		public event EventHandler Stopped;
		public event EventHandler Completed;
		public event EventHandler CurrentActivityDescriptionChanged;
		public event EventHandler<WarningEventArgs> Warning;
		public event EventHandler<JobErrorEventArgs> Error;

		public EdsReprocessingJobEngine(IEdsTileProcessing edsTileProcessing,
			IEdsDataStorageService edsDataStorageService,
			ITileSetNormalizationDataService tileSetNormalizationDataService,
			IEdsChannelsManager edsChannelsManager,
			IElementColorProvider elementColorProvider,
			IEdsParametersProvider edsParametersProvider,
			ILayersManagerService layersManagerService,
			IMixedLoggingService loggingService,
			IEdsStatisticsService edsStatisticsService,
			IThreadPoolWrapper threadPoolWrapper)
		{
			this.edsTileProcessing = edsTileProcessing;
			this.edsDataStorageService = edsDataStorageService;
			this.tileSetNormalizationDataService = tileSetNormalizationDataService;
			this.edsChannelsManager = edsChannelsManager;
			this.elementColorProvider = elementColorProvider;
			this.edsParametersProvider = edsParametersProvider;
			this.layersManagerService = layersManagerService;
			this.loggingService = loggingService;
			this.edsStatisticsService = edsStatisticsService;
			this.threadPoolWrapper = threadPoolWrapper;

			cancellationTokenSource = new CancellationTokenSource();
		}

		public bool CanServeJob(IJob job)
		{
			return job is IEdsReprocessingJob;
		}

		/// <summary>
		/// Never reports an error tuple; the only prerequisite is that the job is an EDS
		/// reprocessing job.
		/// </summary>
		public bool CheckPrerequisites(IJob job, out Tuple<string, Func<bool>> errorTuple)
		{
			errorTuple = null;
			return CanServeJob(job);
		}

		public void Start(IJob job)
		{
			reprocessingJob = (IEdsReprocessingJob)job;
			tileLayer = layersManagerService.FindLayer(reprocessingJob.TileLayerGuid) as ITileLayer;

			stopRequested = false;

			// Set to Executing before the work is queued, so listeners see the new state before
			// any progress arrives.
			State = JobState.Executing;
			threadPoolWrapper.RunJobFromThreadPool((o) => ReProcessing());
		}

		public void Stop()
		{
			CurrentActivityDescription = "Stopping...";
			State = JobState.Stopping;
			stopRequested = true;

			cancellationTokenSource?.Cancel();
		}

		/// <summary>
		/// Writes go to the job. StateChanged fires only on an actual change, and reaching
		/// Completed raises Completed right after it.
		/// </summary>
		public JobState State
		{
			get => reprocessingJob.JobState;
			private set
			{
				if (reprocessingJob.JobState != value)
				{
					reprocessingJob.SetJobState(value);
					StateChanged?.Invoke(this, EventArgs.Empty);

					if (value == JobState.Completed)
					{
						Completed?.Invoke(this, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// No equality check here: every assignment raises ProgressChanged, so the loops below fire
		/// it once per tile.
		/// </summary>
		public double Progress
		{
			get => reprocessingJob.Progress;
			private set
			{
				reprocessingJob.SetProgress(value);
				ProgressChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public string CurrentActivityDescription
		{
			get => currentActivityDescription;
			private set
			{
				if (currentActivityDescription != value)
				{
					currentActivityDescription = value;
					CurrentActivityDescriptionChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		private void ReProcessing()
		{
			try
			{
				// A fresh source for each run, so a token cancelled by an earlier Stop does not
				// cancel this one.
				cancellationTokenSource?.Dispose();
				cancellationTokenSource = new CancellationTokenSource();
				IEdsParameters edsParameters = edsParametersProvider.GetEdsParameters(tileLayer);
				IEdsAnalysisParameters analysisParameters = edsParameters.EdsAnalysisParameters;

				loggingService.LogInfo(typeof(EdsReprocessingJobEngine), $@"Starting EDS reprocessing.
Initialized:{reprocessingJob.ProcessingPrepared}
Parameters:" + edsParameters.GetParametersLog(), "ReProcessing");

				// Cleared before work starts, so the parameters do not claim finished results
				// while tiles are being rewritten.
				edsParameters.EdsProcessingCompleted = false;
				edsChannelsManager.PrepareTileLayerChannelsIfNeeded(tileLayer, edsParameters.EdsAnalysisParameters);
				edsChannelsManager.RecolorChannels(tileLayer, edsParameters.EdsAnalysisParameters);

				// Only a job's first run resets the processed-tile count and prepares estimates.
				// The flag is persisted on the job, so a run restarted after Stop skips this step
				// and the jump to 0.1 progress.
				if (!reprocessingJob.ProcessingPrepared)
				{
					edsParameters.ProcessedTiles = 0;

					CurrentActivityDescription = $"Preparing elements and removing old results...";
					Progress = 0.1;
					reprocessingJob.ProcessingPrepared = true;
					edsStatisticsService.PrepareForEstimations(tileLayer, edsParameters);
				}

				int totalAcquiredTiles = tileLayer.Tiles.Count(t => t.Acquired);
				int totalProcessedTiles = 0;
				// The first pass spreads 0.5 of the progress bar over the acquired tiles, or 0.6
				// when EDS data is kept; for example, 4 tiles without storage give 0.125 each.
				// With no acquired tiles the division yields infinity, but the loops never add it.
				double progressIncrease = (!analysisParameters.StoreEdsData ? 0.5 : 0.6) / totalAcquiredTiles;
				double progress = 0.1; //just add something to make it clear we are not finished

				ITileSetNormalizationData tileSetNormalizationData;
				IEdsAnalysisParameters newProcessedAnalysisParameters;

				//process tiles
				for (int c = 0; c < tileLayer.Columns; ++c)
				{
					for (int r = 0; r < tileLayer.Rows; ++r)
					{
						if (stopRequested)
						{
							OnStop();
							return;
						}

						// Tiles are indexed column first, and the description shows row and column
						// 1-based, so Tiles[0, 2] reads as (3, 1).
						ITile tile = tileLayer.Tiles[c, r];

						if (tile.Acquired)
						{
							totalProcessedTiles++;
							CurrentActivityDescription = $"Processing tile ({tile.Row + 1}, {tile.Column + 1})";
							edsTileProcessing.ProcessTile(tileLayer, tile, edsParameters, analysisParameters, false);

							progress += progressIncrease;
							// Keeps the larger value, so reported progress never drops below what
							// the job already holds, for example from an earlier run.
							Progress = progress > Progress ? progress : Progress;
						}
					}
				}

				// The second pass spreads 0.3. With storage, 0.1 + 0.6 + 0.3 reaches 1.0; without
				// it the total is 0.9, leaving 0.1 for deletion and the final assignment.
				progressIncrease = 0.3 / totalAcquiredTiles;
				tileSetNormalizationData = tileSetNormalizationDataService.GetTilSetNormalizationData(tileLayer);
				//Recounting norm pixels
				for (int c = 0; c < tileLayer.Columns; ++c)
				{
					for (int r = 0; r < tileLayer.Rows; ++r)
					{
						if (stopRequested)
						{
							OnStop();
							return;
						}

						ITile tile = tileLayer.Tiles[c, r];

						if (tile.Acquired)
						{
							CurrentActivityDescription = $"Finalizing tile ({tile.Row + 1}, {tile.Column + 1})";
							// NormalizeMaps chooses the direction. Only this call receives the
							// token that Stop cancels.
							edsTileProcessing.NormalizeAndProcessTile(tileLayer, tile, edsParameters, tileSetNormalizationData, analysisParameters.NormalizeMaps ? NormalizationAction.Normalize : NormalizationAction.Denormalize, cancellationTokenSource.Token);

							progress += progressIncrease;
							Progress = progress > Progress ? progress : Progress;

						}
					}
				}

				// When raw data is not kept, it is deleted for every tile, acquired or not, after
				// both passes have used it; this step does not check for Stop.
				if (!analysisParameters.StoreEdsData)
				{
					CurrentActivityDescription = "Deleting EDS data...";
					foreach (var tile in tileLayer.Tiles)
					{
						CurrentActivityDescription = $"Deleting EDS data for tile ({tile.Row + 1}, {tile.Column + 1})";
						edsDataStorageService.DeleteTileEdsData(tileLayer, tile);
					}
				}

				loggingService.LogInfo(typeof(EdsReprocessingJobEngine), "EDS reprocessing completed.", "ReProcessing");

				// The completed flag and a separate copy of the analysis parameters record what
				// the results were computed with. The copy is a new object from the provider, not
				// the live parameters.
				edsParameters.EdsProcessingCompleted = true;
				newProcessedAnalysisParameters = edsParametersProvider.CreateEdsAnalysisParameters();
				newProcessedAnalysisParameters.CopyFrom(analysisParameters);
				edsParameters.EdsAnalysisParametersProcessed = newProcessedAnalysisParameters;

				Progress = 1;

				State = JobState.Completed;
			}
			catch (Exception ex)
			{
				// Failures are logged and reported only through Error, and State is left
				// unchanged.
				loggingService.LogError(typeof(EdsReprocessingJobEngine), $"Error during EDS reprocessing.", ex, "ReProcessing");
				Error?.Invoke(this, new JobErrorEventArgs(ex));
			}
		}

		/// <summary>
		/// Called by the worker when it sees the flag. Returning the job to NotStarted lets it run
		/// again, while ProcessingPrepared stays true.
		/// </summary>
		private void OnStop()
		{
			loggingService.LogInfo(typeof(EdsReprocessingJobEngine), "EDS reprocessing stopped by user.", "OnStop");
			State = JobState.NotStarted;
			Stopped?.Invoke(this, EventArgs.Empty);
		}
	}
}
