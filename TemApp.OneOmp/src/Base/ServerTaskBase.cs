/*
 * Base class for wrapped server tasks. It stores the platform access and the task object and
 * creates a log named for the concrete subclass. It also exposes Start, Abort and Wait through
 * IServerTask, forwarding each to an abstract member via COMUtils.Try with OmpException.
 */
using TemApp.Core.Utilities.Dispose;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;


using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
	public abstract class ServerTaskBase<TIOMIServerTask> : CacheableModel, IServerTask where TIOMIServerTask : class
	{
		/// <summary>
		/// The task is released with this instance when releaseTask is set.
		/// </summary>
		protected ServerTaskBase(IPlatformAccess platformAccess, TIOMIServerTask iomServerTask, bool releaseTask)
		{
			PlatformAccess = platformAccess;
			IOMServerTask = iomServerTask.ThrowWhenNull(nameof(iomServerTask));
			// GetType() returns the runtime subclass, so log entries carry the derived type rather
			// than this base.
			Log = new LogMessage(Constants.LogOriginator, GetType());
			// With releaseTask false nothing is pushed, and the caller keeps the task object;
			// otherwise the release runs through COMUtils.ReleaseCOMInstance on disposal.
			if (releaseTask) DisposeStack.Push(new DisposableAction(() => COMUtils.ReleaseCOMInstance(iomServerTask)));
		}

		protected ILogMessage Log { get; }
		protected IPlatformAccess PlatformAccess { get; }
		protected TIOMIServerTask IOMServerTask { get; }

		void IServerTask.Start() =>
			COMUtils.Try(Start, typeof(OmpException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(Start)));

		void IServerTask.Abort() =>
			COMUtils.Try(Abort, typeof(OmpException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(Abort)));

		void IServerTask.Wait() =>
			COMUtils.Try(Wait, typeof(OmpException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(Wait)));

		protected abstract void Start();
		protected abstract void Abort();
		protected abstract void Wait();
	}
}
