/*
 * Processes EDS data during acquisition synchronously, tile by tile, on the caller's thread,
 * always with the acquisition analysis parameters taken from the given EDS parameters. It prepares
 * layer channels before acquisition. When the layer is finished, it records a copy of those
 * parameters as the processed set and marks processing complete; no normalization pass is run
 * here.
 */
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager;

public class SimpleAcquisitionEdsProcessingService : IEdsAcquisitionProcessingService
{
	private readonly IEdsTileProcessing edsTileProcessing;
	private readonly IMixedLoggingService loggingService;
	private readonly IEdsChannelsManager edsChannelsManager;
	private readonly ITileSetNormalizationDataService tileSetNormalizationDataService;

	public SimpleAcquisitionEdsProcessingService(IEdsTileProcessing edsTileProcessing,
		IEdsChannelsManager edsChannelsManager, ITileSetNormalizationDataService tileSetNormalizationDataService,
		IMixedLoggingService loggingService)
	{
		this.edsTileProcessing = edsTileProcessing;
		this.edsChannelsManager = edsChannelsManager;
		this.tileSetNormalizationDataService = tileSetNormalizationDataService;
		this.loggingService = loggingService;
	}

	public void ProcessTile(ITileLayer tileLayer, ITile tile, IEdsParameters edsParameters)
	{
		ProcessTiles(tileLayer, [tile], edsParameters);
	}

	public void ProcessTiles(ITileLayer tileLayer, ITile[] tiles, IEdsParameters edsParameters)
	{
		foreach (ITile tile in tiles)
		{
			// Fetched again for each tile, so each tile uses the parameters in effect at the
			// moment it is processed.
			IEdsAnalysisParameters analysisParameters = edsParameters.GetAcquisitionEdsAnalysisParameters();
			edsTileProcessing.ProcessTile(tileLayer, tile, edsParameters, analysisParameters, !analysisParameters.StoreEdsData); //local eds statistics are needed to EDS stats    
		}
	}

	/// <summary>
	/// Nothing to cancel, because ProcessTiles finishes its work before it returns.
	/// </summary>
	public void StopProcessing(ITileLayer tileLayer)
	{
		// Do nothing
	}

	public void PrepareTileLayerProcessing(ITileLayer tileLayer, IEdsParameters edsParameters)
	{
		IEdsAnalysisParameters analysisParameters = edsParameters.GetAcquisitionEdsAnalysisParameters();
		edsChannelsManager.PrepareTileLayerChannelsIfNeeded(tileLayer, analysisParameters);
	}

	public void FinishTileLayerProcessing(ITileLayer tileLayer, IEdsParameters edsParameters)
	{
		// A new object filled by CopyFrom, not the acquisition parameters themselves, is stored as
		// the processed set.
		IEdsAnalysisParameters analysisParametersProcessed = new EdsAnalysisParameters();
		IEdsAnalysisParameters analysisParameters = edsParameters.GetAcquisitionEdsAnalysisParameters();
		analysisParametersProcessed.CopyFrom(analysisParameters);
		edsParameters.EdsAnalysisParametersProcessed = analysisParametersProcessed;
		edsParameters.EdsProcessingCompleted = true;
	}
}
