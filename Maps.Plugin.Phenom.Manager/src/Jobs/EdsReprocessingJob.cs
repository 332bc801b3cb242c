/*
 * Describes a job that reprocesses EDS data for one tile layer without using the microscope. It is
 * created already scheduled, waiting and startable. It keeps its display name in step with the
 * layer's name by listening to the layer's property changes until it is disposed.
 */
using Maps.Plugin.Phenom.Manager.Jobs.Interfaces;
using Maps.Plugins.Data.Job;
using Maps.Plugins.Interfaces;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Maps.Plugin.Phenom.Manager.Jobs
{
	// Summary: This job re-processes the EDS extended Files for a layer.
	[DataContract(IsReference = true)]
	[KnownType(typeof(JobBase))]
	public class EdsReprocessingJob : JobBase, IPhenomTileSetEdsReprocessingJob
	{
		private ITileLayer processedTileLayer;

		private bool disposed;
		/// <summary>
		/// Only the layer id is serialized, and the layer reference itself is set through
		/// Initialize.
		/// </summary>
		[DataMember]
		public Guid TileLayerGuid { get; private set; }

		public EdsReprocessingJob(ITileLayer tileLayer)
		{
			// Used for plugin identifier retrieval for serialization
			PluginGuid = PluginGuidHolder.Guid;
			UsesMicroscope = false;
			IsScheduled = true;
			JobState = Maps.Common.PerseusBase.JobState.waiting;

			Initialize(tileLayer);
		}
		/// <summary>
		/// Each call subscribes to the given layer, but Dispose unsubscribes only from the layer
		/// passed in last.
		/// </summary>
		public void Initialize(ITileLayer tileLayer)
		{
			processedTileLayer = tileLayer;
			TileLayerGuid = tileLayer.Guid;

			processedTileLayer.PropertyChanged += TileLayer_PropertyChanged;

			CanBeStarted = true;

			UpdateDisplayName();
		}
		public bool Contains(Guid layerGuid)
		{
			return TileLayerGuid == layerGuid;
		}

		/// <summary>
		/// Always false, because the job refers to a single layer.
		/// </summary>
		public bool ContainsAnotherLayerExcept(Guid layerGuid)
		{
			return false;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					processedTileLayer.PropertyChanged -= TileLayer_PropertyChanged;
				}

				disposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void TileLayer_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ITileLayer.DisplayName))
			{
				UpdateDisplayName();
			}
		}

		private void UpdateDisplayName()
		{
			DisplayName = "Reprocessing tile layer: " + processedTileLayer.DisplayName + " with new set of elements.";
		}
	}
}
