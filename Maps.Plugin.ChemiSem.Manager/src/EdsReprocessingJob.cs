/*
 * Scheduled job that does not use the microscope and asks for the EDS data of one tile layer to be
 * reprocessed. Only the layer's Guid and the ProcessingPrepared flag are serialized. Initialize
 * links the live layer after construction or reload and subscribes to its property changes, so the
 * job's display name follows the layer's name. Dispose removes that subscription once.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Data.Job;
using Maps.Plugins.Interfaces;
using System;
using System.Runtime.Serialization;

namespace Maps.Plugin.ChemiSem.Manager;

[DataContract(IsReference = true)]
[KnownType(typeof(JobBase))]
public sealed class EdsReprocessingJob : JobBase, IEdsReprocessingJob
{
	private ITileLayer processedTileLayer;
	private bool disposed;

	public EdsReprocessingJob(ITileLayer tileLayer)
	{
		PluginGuid = PluginGuidsHolder.Guid;
		UsesMicroscope = false;
		IsScheduled = true;
		JobState = JobState.NotStarted;

		ProcessingPrepared = false;

		Initialize(tileLayer);
	}

	[DataMember] public Guid TileLayerGuid { get; private set; }
	public bool Contains(Guid layerGuid)
	{
		return TileLayerGuid == layerGuid;
	}
	public bool ContainsAnotherLayerExcept(Guid layerGuid)
	{
		// A job covers exactly one layer, so there is never another to report.
		return false;
	}

	/// <summary>
	/// Stays true after the engine's first run has prepared the layer, so a resumed job skips
	/// clearing old results.
	/// </summary>
	[DataMember] public bool ProcessingPrepared { get; set; }

	public void Initialize(ITileLayer tileLayer)
	{
		TileLayerGuid = tileLayer.Guid;
		processedTileLayer = tileLayer;
		processedTileLayer.PropertyChanged += TileLayer_PropertyChanged;

		CanBeStarted = true;

		UpdateDisplayName();
	}

	public void SetJobState(JobState jobState)
	{
		JobState = jobState;
	}

	public void SetProgress(double progress)
	{
		Progress = progress;
	}

	public void Dispose()
	{
		if (!disposed)
		{
			processedTileLayer.PropertyChanged -= TileLayer_PropertyChanged;
			disposed = true;
		}
	}

	private void TileLayer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(IBase.DisplayName))
		{
			UpdateDisplayName();
		}
	}

	private void UpdateDisplayName()
	{
		DisplayName = $"Processing EDS for: {processedTileLayer.DisplayName}";
	}
}
