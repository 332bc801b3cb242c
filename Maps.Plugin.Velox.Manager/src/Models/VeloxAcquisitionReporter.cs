/*
 * Tracks one acquisition's progress as a small state machine over state, total estimated time,
 * time left and a description. Each of these raises its own change event whenever its setter runs.
 * Start, Stop, Update, Finished, Terminated and Error move the state and either clear or
 * extrapolate the time left. The copy constructor lets a dataset rebuild a reporter from any
 * implementation of the interface.
 */
using System;
using System.Runtime.Serialization;
using Maps.Plugin.Velox.Manager.Interfaces;

namespace Maps.Plugin.Velox.Manager.Models
{
	/// <inheritdoc />
	[Serializable]
	[DataContract(IsReference = true)]
	public class VeloxAcquisitionReporter : IVeloxAcquisitionReporter
	{
		[DataMember]
		private VeloxAcquisitionState acquisitionState;

		/// <inheritdoc />
		public VeloxAcquisitionState AcquisitionState
		{
			get { return acquisitionState; }
			set
			{
				acquisitionState = value;
				StateChanged?.Invoke( this, EventArgs.Empty );
			}
		}

		[DataMember]
		private TimeSpan estimatedTime;

		/// <inheritdoc />
		public TimeSpan EstimatedTime
		{
			get { return estimatedTime; }
			set
			{
				estimatedTime = value;
				EstimatedTimeChanged?.Invoke( this, EventArgs.Empty );
			}
		}

		[DataMember]
		private TimeSpan estimatedTimeLeft;

		/// <inheritdoc />
		public TimeSpan EstimatedTimeLeft
		{
			get { return estimatedTimeLeft; }
			set
			{
				estimatedTimeLeft = value;
				EstimatedTimeLeftChanged?.Invoke( this, EventArgs.Empty );
			}
		}

		[DataMember]
		private string description;

		/// <inheritdoc />
		public string Description
		{
			get { return description; }
			set
			{
				description = value;
				DescriptionChanged?.Invoke( this, EventArgs.Empty );
			}
		}

		/// <inheritdoc />
		public event EventHandler StateChanged;

		/// <inheritdoc />
		public event EventHandler EstimatedTimeChanged;

		/// <inheritdoc />
		public event EventHandler EstimatedTimeLeftChanged;

		/// <inheritdoc />
		public event EventHandler DescriptionChanged;

		/// <inheritdoc />
		public VeloxAcquisitionReporter()
		{
			// State and description are written to their fields directly and the times through
			// their setters, but no handler can be attached during construction, so no event
			// reaches a listener.
			acquisitionState = VeloxAcquisitionState.Idle;
			EstimatedTime = TimeSpan.Zero;
			EstimatedTimeLeft = TimeSpan.Zero;
			description = "";
		}

		/// <inheritdoc />
		public VeloxAcquisitionReporter( IVeloxAcquisitionReporter reporter )
		{
			// Copying goes through the setters, so later readers see the same values as the
			// source.
			AcquisitionState = reporter.AcquisitionState;
			EstimatedTime = reporter.EstimatedTime;
			EstimatedTimeLeft = reporter.EstimatedTimeLeft;
			Description = reporter.Description;
		}

		/// <inheritdoc />
		public void Start()
		{
			AcquisitionState = VeloxAcquisitionState.Acquiring;
		}

		/// <inheritdoc />
		public void Stop()
		{
			// Time left is cleared before the state changes, so StateChanged handlers already read
			// zero. Finished, Terminated and Error follow the same order.
			EstimatedTimeLeft = TimeSpan.Zero;
			AcquisitionState = VeloxAcquisitionState.Stopping;
		}

		/// <inheritdoc />
		public void Update( double progressFraction )
		{
			// The fraction is used as given. With a 10-minute estimate, 0.25 leaves 7.5 minutes,
			// 1.0 leaves zero and 1.5 gives minus five minutes.
			EstimatedTimeLeft = estimatedTime - TimeSpan.FromMilliseconds( estimatedTime.TotalMilliseconds * progressFraction );
			// EstimatedTimeLeft is extrapolated using the total estimated time and the progress fraction.
		}

		/// <inheritdoc />
		public void Finished()
		{
			EstimatedTimeLeft = TimeSpan.Zero;
			// Finished and Terminated both end in Idle; only Error leaves a distinct final state.
			AcquisitionState = VeloxAcquisitionState.Idle;
		}

		/// <inheritdoc />
		public void Terminated()
		{
			EstimatedTimeLeft = TimeSpan.Zero;
			AcquisitionState = VeloxAcquisitionState.Idle;
		}

		/// <inheritdoc />
		public void Error()
		{
			EstimatedTimeLeft = TimeSpan.Zero;
			AcquisitionState = VeloxAcquisitionState.Error;
		}
	}
}
