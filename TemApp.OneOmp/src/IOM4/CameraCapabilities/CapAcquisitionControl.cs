/*
 * Adapts an IOM acquisition-control object to the CapAcquisitionControlBase contract. Start, Stop
 * and Abort pass straight through, and Start keeps the tracker object the IOM call returns. Wait
 * and the offload check later cast that tracker to the interface they need, and Wait picks its
 * path from the owning acquisition mode's current mode. Offload completion is polled on a worker
 * thread and reported as a Result holding the output file names or an error text. The IOM
 * exposure-finished event is re-raised as this object's own event while the dispose stack holds
 * the subscription.
 */
using System;
using System.Threading.Tasks;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Iom4AcquisitionRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Formatters;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	public class CapAcquisitionControl : CapAcquisitionControlBase<IAcquisitionControl>
	{
		/// <summary>
		/// Holds whatever Start last returned and stays null until Start runs, so Wait and
		/// WaitForOffloadingFinishedAsync need Start to have been called first.
		/// </summary>
		private object IOMTracker { get; set; }
		protected override ServerTaskState State { get { return IOMAcquisitionControl.State.ToOmpServerTaskState(); } }
		public TimeSpan JobOffloadTimeout { get; set; } = Constants.JobOffloadTimeout;
		public TimeSpan JobOffloadPollInterval { get; set; } = Constants.JobOffloadPollInterval;

		public CapAcquisitionControl(IDisposeStack disposeStack, ICapCameraAcquisitionMode cameraAcquisitionMode, IAcquisitionControl iomAcquisitionControl) 
			: base(disposeStack, cameraAcquisitionMode, iomAcquisitionControl)
		{
			// The IOM object must also expose the exposure-finished event interface; if it does
			// not, ThrowWhenNull makes construction fail.
			IExposureFinishedEvents_Event iomExposureFinishedEvents = iomAcquisitionControl.As<IExposureFinishedEvents_Event>().ThrowWhenNull("IOMIExposureFinishedEvents");
			SubscribeToEvents(iomExposureFinishedEvents);
		}


		protected override void Start()
		{
			IOMTracker = IOMAcquisitionControl.Start();
		}

		protected override void Stop()
		{
			IOMAcquisitionControl.Stop();
		}

		protected override void Abort()
		{
			IOMAcquisitionControl.Abort();
		}

		protected override void Wait()
		{
			// Single, continuous and dose-fraction recording modes all wait on the acquisition
			// tracker, and only dose-fraction preview waits on the preview tracker. Unknown, or
			// any other value, throws NotSupportedException.
			switch (CameraAcquisitionMode.AcquisitionMode)
			{
				case CapAcquisitionMode.SingleAcquisition:
				case CapAcquisitionMode.ContinuousAcquisition:
				case CapAcquisitionMode.DoseFractionRecording:
					WaitForSingleAcquisition();
					break;
				case CapAcquisitionMode.DoseFractionPreview:
					WaitForPreview();
					break;

				case CapAcquisitionMode.Unknown:
				default:
					throw new NotSupportedException("Can not wait for " + CameraAcquisitionMode.AcquisitionMode);
			}
		}

		protected override Task<Result<string[]>> WaitForOffloadingFinishedAsync(string jobName)
		{
			// This cast runs before Task.Run, so a missing job-progress interface throws straight
			// to the caller instead of becoming a failed Result.
			IJobProgress iomJobProgress = IOMTracker.As<IJobProgress>().ThrowWhenNull("IOMIJobProgress");

			return Task.Run<Result<string[]>>(() =>
			{
				try
				{
					iomJobProgress.RetryUntil(x =>
															x.State == JobState.jsCompleted ||
															x.State == JobState.jsError ||
															x.State == JobState.jsCancelled,
															JobOffloadTimeout, JobOffloadPollInterval);

					if (iomJobProgress.State == JobState.jsCompleted)
					{
						return Result.Ok(iomJobProgress.OutputFiles);
					}

					// State is read again after polling stops. Error or cancelled is reported as
					// such, and any other non-completed state is reported as not finishing within
					// JobOffloadTimeout.
					string errorMessage;
					if (iomJobProgress.State == JobState.jsError || iomJobProgress.State == JobState.jsCancelled)
					{
						errorMessage = $"Offload Job state for {jobName} is {iomJobProgress.State}";
					}
					else
					{
						errorMessage = $"Offload Job for {jobName} did not complete after {TimeSpanFormatter.Format(JobOffloadTimeout)}, State({iomJobProgress.State})";
					}

					// Both failure branches append the total and transferred byte counts to the
					// message.
					errorMessage += $", TotalBytesToOffload({SizeFormatter.Format(iomJobProgress.TotalBytesToTransfer)}), BytesOffloaded({SizeFormatter.Format(iomJobProgress.TotalBytesTransferred)}).";
					Log.Developer1.Error(errorMessage);
					return Result.Failed<string[]>(errorMessage);
				}
				catch (Exception exception)
				{
					// Any exception while polling or reading the progress object becomes a failed
					// Result, not a faulted task.
					return Result.Failed<string[]>("Can not determine IOM JobProgress " + exception.Message);
				}
			});
		}

		private void SubscribeToEvents(IExposureFinishedEvents_Event iomExposureFinishedEvents)
		{
			// Associate receives the add and remove actions for the handler, and pushing its
			// result on DisposeStack ties the unsubscription to disposal of that stack.
			DisposeStack.Push(iomExposureFinishedEvents.Associate(x => x.ExposureFinished += OnExposureFinished,
																														x => x.ExposureFinished -= OnExposureFinished));
		}

		private void WaitForSingleAcquisition()
		{
			IAcquisitionControlTracker iomAcquisitionControlTracker = IOMTracker.As<IAcquisitionControlTracker>().ThrowWhenNull("IOMIAcquisitionControlTracker");
			iomAcquisitionControlTracker.WaitForCompleted();
		}

		private void WaitForPreview()
		{
			IDoseFractionPreviewTracker iomDoseFractionPreviewTracker = IOMTracker.As<IDoseFractionPreviewTracker>().ThrowWhenNull("IOMIDoseFractionPreviewTracker");
			iomDoseFractionPreviewTracker.WaitForPreview();
		}

		private void OnExposureFinished()
		{
			RaiseExposureFinished();
		}
	}
}
