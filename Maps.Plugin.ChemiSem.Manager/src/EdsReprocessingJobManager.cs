/*
 * Job manager that accepts only EDS reprocessing jobs; InitializeJob links such a job back to its
 * tile layer by Guid.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.JobEngine;

namespace Maps.Plugin.ChemiSem.Manager;

public class EdsReprocessingJobManager : JobManagerBase<IEdsReprocessingJob>
{
	private readonly ILayersManagerService layersManagerService;

	public EdsReprocessingJobManager(IConfigurationProvider configurationProvider, ILayersManagerService layersManagerService)
				: base(PluginGuidsHolder.Guid, configurationProvider)
	{
		this.layersManagerService = layersManagerService;
	}

	public override bool CanServe(IJob job)
	{
		return job is IEdsReprocessingJob;
	}

	public override IEdsReprocessingJob InitializeJob(IEdsReprocessingJob job)
	{
		var tileLayer = layersManagerService.FindLayer(job.TileLayerGuid);
		if (tileLayer is ITileLayer)
		{
			job.Initialize((ITileLayer)tileLayer);
			return job;
		}

		// A job whose layer is missing or is not a tile layer yields null instead of a job.
		return null;
	}
}
