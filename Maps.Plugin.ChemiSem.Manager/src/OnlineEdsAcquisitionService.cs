/*
 * Drives online EDS acquisition for one tile at a time. StartEdsAcquisition prepares an
 * acquisition and holds it as the current one. FinishEdsAcquisition saves its data to the tile's
 * EDS folder, updates statistics, then disposes and clears it, while CancelAcquisition discards it
 * without saving. Each change of the current acquisition raises AcquisitionInProgressChanged, and
 * the counts and rate read from it fall back to 0 when none is held.
 */
using ChemiSemSal.EdsAcquisition.Interface;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using SystemInterface.IO;
using System;
using System.Threading.Tasks;

namespace Maps.Plugin.ChemiSem.Manager;

public sealed class OnlineEdsAcquisitionService : IEdsAcquisitionService
{
	/// <summary>
	/// Builds the service with a new AcquisitionService as its backend; the public constructor
	/// accepts any IAcquisitionService instead.
	/// </summary>
	public static OnlineEdsAcquisitionService CreateOnlineEdsAcquisitionService(IEdsDataStorageService edsDataStorageService,
		IMixedLoggingService loggingService, IEdsStatisticsService edsStatisticsService, IPath pathWrap, IDirectory directoryWrap, IFile fileWrap, IDriveInfoWrap driveInfoWrap)
	{
		return new OnlineEdsAcquisitionService(new AcquisitionService(), edsDataStorageService, loggingService, edsStatisticsService, pathWrap, directoryWrap, fileWrap, driveInfoWrap);
	}

	private readonly IMixedLoggingService loggingService;
	private readonly IEdsDataStorageService edsDataStorageService;
	private readonly IAcquisitionService acquisitionService;
	private readonly IEdsStatisticsService edsStatisticsService;
	private readonly IPath pathWrap;
	private readonly IDirectory directoryWrap;
	private readonly IFile fileWrap;
	private readonly IDriveInfoWrap driveInfoWrap;
	/// <summary>
	/// Non-null exactly while an acquisition is in progress; AcquisitionInProgress and the count
	/// properties all read it.
	/// </summary>
	private ITileAcquisition currentTileEdsAcquisition;
	private bool disposed;

	public event EventHandler<bool> AcquisitionInProgressChanged;

	public bool EdsAvailable => acquisitionService?.IsEnabled ?? false;

	public long AcquiredCounts => currentTileEdsAcquisition?.AcquiredData.TotalCounts ?? 0;

	/// <summary>
	/// The whole-number rate of the acquisition in progress, or 0 when none is running.
	/// </summary>
	public double CountRate => currentTileEdsAcquisition?.AcquiredData.CountRate ?? 0;

	public bool AcquisitionInProgress => currentTileEdsAcquisition != null;

	public OnlineEdsAcquisitionService(IAcquisitionService acquisitionService, IEdsDataStorageService edsDataStorageService,
		IMixedLoggingService loggingService, IEdsStatisticsService edsStatisticsService, IPath pathWrap,
		IDirectory directoryWrap, IFile fileWrap, IDriveInfoWrap driveInfoWrap)
	{
		this.edsStatisticsService = edsStatisticsService;

		this.edsDataStorageService = edsDataStorageService;

		this.loggingService = loggingService;
		this.acquisitionService = acquisitionService;
		this.pathWrap = pathWrap;
		this.directoryWrap = directoryWrap;
		this.fileWrap = fileWrap;
		this.driveInfoWrap = driveInfoWrap;
	}

	public void StartEdsAcquisition(ITileLayer tileLayer, ITile tile)
	{
		// Prepare runs on the thread pool while this call blocks for its result. GetResult
		// rethrows the original exception rather than an AggregateException.
		currentTileEdsAcquisition = Task.Run(() => acquisitionService.Prepare()).GetAwaiter().GetResult();
		AcquisitionInProgressChanged?.Invoke(this, true);
	}

	public void FinishEdsAcquisition(ITileLayer tileLayer, ITile tile)
	{
		if (currentTileEdsAcquisition == null)
			throw new EdsAcquisitionException($"Could not finish EDS acquisition. No acquisition in progress.");

		// If saving throws, the method exits before the dispose step, so the acquisition stays
		// current until CancelAcquisition is called.
		Save(tileLayer, tile);

		currentTileEdsAcquisition.Dispose();
		currentTileEdsAcquisition = null;
		AcquisitionInProgressChanged?.Invoke(this, false);
	}

	public void CancelAcquisition()
	{
		currentTileEdsAcquisition?.Dispose();
		currentTileEdsAcquisition = null;
		AcquisitionInProgressChanged?.Invoke(this, false);
	}

	private void Save(ITileLayer tileLayer, ITile tile)
	{
		string tempFolder = null;

		try
		{
			loggingService.LogTrace(typeof(OnlineEdsAcquisitionService),
				$"Storing EDS data {tileLayer.IdentifyTileLayerAndTile(tile)}", null);
			string targetDirPath = edsDataStorageService.GetTileEdsDataFolderPath(tileLayer, tile);
			string saveFolderPath = targetDirPath;

			// For a network target, the data is first written to a new folder under the temp path
			// and then copied over; the finally block removes that folder.
			if (driveInfoWrap.IsNetworkPath(targetDirPath))
			{
				saveFolderPath = tempFolder = pathWrap.Combine(pathWrap.GetTempPath(), Guid.NewGuid().ToString());
				directoryWrap.CreateDirectory(saveFolderPath);
			}

			loggingService.LogTrace(typeof(OnlineEdsAcquisitionService),
				$@"
Target path: {targetDirPath}
Save path: {saveFolderPath}
TotalCounts: {currentTileEdsAcquisition.AcquiredData.TotalCounts}", null);

			// Statistics are updated with the total counts before any files are written.
			edsStatisticsService.WriteAndUpdateStats(tileLayer, tile, currentTileEdsAcquisition.AcquiredData.TotalCounts);

			Task.Run(() => currentTileEdsAcquisition.Save(saveFolderPath)).GetAwaiter().GetResult();

			if (saveFolderPath != targetDirPath)
			{
				loggingService.LogTrace(typeof(OnlineEdsAcquisitionService), $"Copying EDS data to target directory", null);
				// Only top-level files are copied, each under its own name, into the target
				// folder.
				string[] sourceFollder = directoryWrap.GetFiles(saveFolderPath);
				foreach (string file in sourceFollder)
				{
					fileWrap.Copy(file, pathWrap.Combine(targetDirPath, pathWrap.GetFileName(file)));
				}
			}

			loggingService.LogTrace(typeof(OnlineEdsAcquisitionService), $"EDS data stored", null);
		}
		catch (Exception ex)
		{
			loggingService.LogError(typeof(OnlineEdsAcquisitionService), "Error storing EDS data", ex);
			// Any failure, including one in statistics or copying, is logged and rethrown wrapped
			// in an EdsAcquisitionException.
			throw new EdsAcquisitionException(ex);
		}
		finally
		{
			// Runs whether saving succeeded or not. tempFolder stays null for local targets, so
			// nothing is deleted there.
			if (tempFolder != null && directoryWrap.Exists(tempFolder))
			{
				try
				{
					loggingService.LogTrace(typeof(OnlineEdsAcquisitionService), $"Deleting temp EDS data folder '{tempFolder}'");
					directoryWrap.Delete(tempFolder, true);
				}
				catch (Exception ex)
				{
					//In this case there is no need to break flow, eds data are stored. Log error is enough.
					loggingService.LogWarning(typeof(OnlineEdsAcquisitionService), $"Error deleting temp EDS data folder '{tempFolder}'.", ex);
				}
			}
		}
	}
	/// <summary>
	/// Disposes the acquisition service only the first time; later calls do nothing.
	/// </summary>
	public void Dispose()
	{
		if (!disposed)
		{
			acquisitionService?.Dispose();
		}

		disposed = true;
	}
}
