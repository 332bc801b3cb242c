using System;

using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;

namespace TemApp.OneOmp.Base
{
	/// <summary>
	/// Base object for ICameraTask child instances.
	/// </summary>
	///
	/// <typeparam name="TIOMICameraTask">The COM interface type of the corresponding IOM camera task
	/// object</typeparam>
	public abstract class CameraTaskBase<TIOMICameraTask>
		: ServerTaskBase<TIOMICameraTask>, ICameraTask
		where TIOMICameraTask : class
	{
		/// <summary>
		/// The event has no initial handler, so it is null until someone subscribes;
		/// RaiseExposureFinished guards the call with the null-conditional operator.
		/// </summary>
		private event Action ExposureFinished;

		/// <summary>
		/// Initializes a new <see cref="CameraTaskBase{TIOMICameraTask}"/> instance.
		/// </summary>
		///
		/// <param name="platformAccess">The platform access serving as root for this instance.</param>
		/// <param name="iomServerTask">The IOM server task instance serving as base for this instance.</param>
		/// <param name="releaseTask">Indication whether the specified IOM server task instance should be released when
		/// this instance is disposed.</param>
		protected CameraTaskBase(IPlatformAccess platformAccess, TIOMICameraTask iomServerTask, bool releaseTask = true)
			: base(platformAccess, iomServerTask, releaseTask)
		{
		}

		/// <summary>
		/// To be invoked when the acquisition is finished. Takes care of invoking the underlying client instance
		/// through the Dispatcher to avoid threading issues with notifications being sent from STA threads.
		/// </summary>
		protected void RaiseExposureFinished()
		{
			// The notification is posted to the event dispatcher, not invoked inline, so listeners
			// run on the dispatcher thread and the raising thread does not wait for them;
			// subscribers added before the posted call runs still receive it.
			PlatformAccess.EventDispatcher.Post(() => ExposureFinished?.Invoke(), DispatcherPriority.Normal);
		}

		#region ICameraTask

		/// <summary>
		/// Explicit accessors expose the private event only through ICameraTask, so derived classes
		/// raise it through RaiseExposureFinished.
		/// </summary>
		event Action ICameraTask.ExposureFinished
		{
			add { ExposureFinished += value; }
			remove { ExposureFinished -= value; }
		}

		ServerTaskState ICameraTask.State
		{
			get
			{
				return COMUtils.Try(
					() => State,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraTask.State))
				);
			}
		}

		ICameraContext ICameraTask.Context
		{
			get
			{
				return COMUtils.Try(
					() => Context,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraTask.Context))
				);
			}
			set
			{
				COMUtils.Try(
					() => Context = value,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraTask.Context))
				);
			}
		}

		/// <summary>
		/// Per the Stop contract, returning from this call does not mean saving is finished; wait
		/// for ExposureFinished for that.
		/// </summary>
		void ICameraTask.Stop()
		{
			COMUtils.Try(
				Stop,
				typeof(CameraDetectorException),
				x => x.OverrideCOMMessage(nameof(ICameraTask.Stop))
			);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The server task state.
		/// </summary>
		protected abstract ServerTaskState State { get; }

		/// <summary>
		/// Gets or sets the camera context.
		/// </summary>
		protected abstract ICameraContext Context { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Stops the acquisition. It happens in two steps. At first it immediately stops acquisition of frames but
		/// asynchronously saving of the recorded data continues. To verify whether the saving has been finished also
		/// the exposure finished event is generated; it notifies that saving, transform of data, etc. have been
		/// finished properly.
		/// </summary>
		protected abstract void Stop();

		#endregion
	}
}
