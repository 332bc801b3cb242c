/*
 * Represents a schedulable tile-set acquisition for one tile layer and keeps its start state
 * current. The constructor, or a later direct Initialize call, attaches the layer, its cached
 * acquisition parameters and the Phenom microscope manager, then subscribes to their events. Layer
 * property changes, parameter changes and connection, operational-mode and lock changes re-run
 * UpdateJobState. UpdateJobState asks the tile layer manager whether the layer can be acquired and
 * sets CanBeStarted and ErrorMessage from the answer. Data-size changes raise
 * OnDataSpaceNeededChanged, and Dispose detaches every handler.
 */
using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Jobs.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.JobControl;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace Maps.Plugin.Phenom.Manager.Jobs
{

    [DataContract(IsReference = true, Namespace = "http://schemas.datacontract.org/2004/07/Maps.Plugin.Phenom.Manager")]
	[KnownType(typeof(AcquisitionJobBase))]
	public class AcquisitionJob : AcquisitionJobBase, IPhenomTileSetAcquisitionJob, IDisposable
	{
		/// <summary>
		/// Null when the supplied IMicroscopeManager is not a PhenomMicroscopeManager, in which
		/// case the microscope events are not subscribed.
		/// </summary>
		private PhenomMicroscopeManager microscopeManager;
		private IPhenomTileLayerManager tileLayerManager;
		private IPhenomAcquisitionParameters acquisitionParameters;
		private IJobControlTimeEstimationService jobControlTimeEstimationService;
		private bool disposedValue;

        /// <summary>
        /// Serialized acquisition failure text, which ErrorMessage falls back to when the base
        /// message is null.
        /// </summary>
        [DataMember(Order = 1)]
		private string acquisitionErrorMessage;

		public string AcquisitionErrorMessage
		{
			get
			{
				return acquisitionErrorMessage;
			}
			set
			{
				if (acquisitionErrorMessage != value)
				{
					acquisitionErrorMessage = value;
					// Raises the change for ErrorMessage rather than for this property, because
					// ErrorMessage's getter can return this value.
					OnPropertyChanged("ErrorMessage");
				}
			}
		}

		public override string ErrorMessage
		{
			get
			{
				// For example, with a null base message and a set acquisition message, the
				// acquisition message is shown. Once UpdateJobState sets a base message, that
				// message takes precedence.
				return base.ErrorMessage ?? AcquisitionErrorMessage;
			}
			set
			{
				base.ErrorMessage = value;
			}
		}

		public override bool IsScheduled
		{
			get
			{
				return base.IsScheduled;
			}
			set
			{
				base.IsScheduled = value;
				// Scheduling the job again clears the previous acquisition failure.
				if (value)
				{
					AcquisitionErrorMessage = null;
				}
			}
		}

		public ITileLayer TileLayer { get; set; }

		/// <summary>
		/// Serialized layer id. TileLayer itself is not serialized, so Contains works from this
		/// value.
		/// </summary>
		[DataMember]
		private Guid tileLayerGuid;

		public Guid TileLayerGuid
		{
			get
			{
				return tileLayerGuid;
			}
			private set
			{
				tileLayerGuid = value;
			}
		}

		public AcquisitionJob(ITileLayer tileLayer, Maps.Plugins.Services.Layers.DataCache.ILayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache, IMicroscopeManager microscopeManager, IPhenomTileLayerManager tileLayerManager,
            IJobControlTimeEstimationService jobControlTimeEstimationService)
		{
			this.jobControlTimeEstimationService = jobControlTimeEstimationService;
			// Used for plugin identifier retrieval for serialization
			this.PluginGuid = PluginGuidHolder.Guid;

			this.UsesMicroscope = true;

			Initialize(tileLayer, tileLayerDataCache, microscopeManager, tileLayerManager, jobControlTimeEstimationService);
		}

		/// <summary>
		/// Order matters: the fields and TileLayer must be set before SubscribeEvents, SetName and
		/// UpdateJobState, which dereference TileLayer and tileLayerManager. Each call subscribes
		/// the handlers again.
		/// </summary>
		public void Initialize(ITileLayer tileLayer, Maps.Plugins.Services.Layers.DataCache.ILayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache, IMicroscopeManager microscopeManager, IPhenomTileLayerManager tileLayerManager, IJobControlTimeEstimationService jobControlTimeEstimationService)
		{
			this.jobControlTimeEstimationService = jobControlTimeEstimationService;

			this.microscopeManager = microscopeManager as PhenomMicroscopeManager;

			this.tileLayerManager = tileLayerManager;

			TileLayerGuid = tileLayer.Guid;

			TileLayer = tileLayer;

			// A null result is allowed, and SubscribeEvents then skips the parameters' change
			// event.
			acquisitionParameters = tileLayerDataCache.GetParameters(tileLayer);

			SubscribeEvents();

			SetName();

			UpdateJobState();
		}

		public override async Task<DataSize> EstimateDataSpaceNeededAsync(System.Threading.CancellationToken cancellationToken)
		{
			return await tileLayerManager.EstimateDataSizeAsync(TileLayer, cancellationToken);
		}

		public override async Task EstimateTimeNeededAsync()
		{
			// A null estimate from the manager is recorded as TimeSpan.MaxValue.
			var estimation = await tileLayerManager.EstimateAcquisitionTimeNeededAsync(TileLayer, false) ?? TimeSpan.MaxValue;
			// The estimate is stored on a thread-pool thread, and this method awaits that work.
			await Task.Run(() =>
			{
				jobControlTimeEstimationService.SetTimeEstimation(Guid, estimation);
			});
		}

		private void UpdateJobState()
		{
			string errorMessage;
			// The reason text is kept only when the layer cannot be acquired, so a startable job
			// has a null ErrorMessage.
			CanBeStarted = tileLayerManager.CanBeAcquired(TileLayer, out errorMessage);

			ErrorMessage = CanBeStarted ? null : errorMessage;
		}

		private void SetName()
		{
			DisplayName = TileLayer.DisplayName;
		}

		private void SubscribeEvents()
		{
			TileLayer.PropertyChanged += TileLayer_PropertyChanged;
			TileLayer.DataSizeParameterChanged += TileLayer_DataSizeParameterChanged;

			if (acquisitionParameters != null)
			{
				acquisitionParameters.PropertyChanged += Parameters_PropertyChanged;
			}

			if (microscopeManager != null)
			{
				microscopeManager.IsConnectedChanged += MicroscopeManager_IsConnectedChanged;
				microscopeManager.CurrentOperationalModeChanged += MicroscopeManager_CurrentOperationalModeChanged;
				microscopeManager.ExclusiveLockStateChanged += MicroscopeManager_ExclusiveLockStateChanged;
			}
		}

		private void UnsubscribeEvents()
		{
			TileLayer.PropertyChanged -= TileLayer_PropertyChanged;
			TileLayer.DataSizeParameterChanged -= TileLayer_DataSizeParameterChanged;

			if (acquisitionParameters != null)
			{
				acquisitionParameters.PropertyChanged -= Parameters_PropertyChanged;
			}

			if (microscopeManager != null)
			{
				microscopeManager.IsConnectedChanged -= MicroscopeManager_IsConnectedChanged;
				microscopeManager.CurrentOperationalModeChanged -= MicroscopeManager_CurrentOperationalModeChanged;
				microscopeManager.ExclusiveLockStateChanged -= MicroscopeManager_ExclusiveLockStateChanged;
			}
		}

		private void TileLayer_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// A rename updates the job name, and every property change of the layer also re-checks
			// whether the job can start.
			if (e.PropertyName == "DisplayName")
			{
				SetName();
			}

			UpdateJobState();
		}

		private void Parameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateJobState();
			// Parameter changes can alter both whether the job can start and the estimated data
			// size.
			OnDataSpaceNeededChanged();
		}

		void MicroscopeManager_IsConnectedChanged(object sender, EventArgs e)
		{
			UpdateJobState();
		}

		void MicroscopeManager_CurrentOperationalModeChanged(object sender, EventArgs e)
		{
			UpdateJobState();
		}

		void MicroscopeManager_ExclusiveLockStateChanged(object sender, PhenomWorld.Net.ExclusiveAccessStatus e)
		{
			UpdateJobState();
		}

		void TileLayer_DataSizeParameterChanged(object sender, string e)
		{
			OnDataSpaceNeededChanged();
		}

		public bool Contains(Guid layerGuid)
		{
			return TileLayerGuid == layerGuid;
		}

		/// <summary>
		/// The job covers only its single tile layer.
		/// </summary>
		public bool ContainsAnotherLayerExcept(Guid layerGuid)
		{
			return false;
		}

		/// <summary>
		/// Runs once, because the flag turns later calls into no-ops. Handlers are detached only on
		/// the explicit Dispose path.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					UnsubscribeEvents();
				}

				disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
