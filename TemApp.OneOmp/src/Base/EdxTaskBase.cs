/*
 * Extends ServerTaskBase with the EDX-specific members of IEdxTask: the detector contexts and the
 * stop criterion. Both are implemented by subclasses and exposed through explicit interface
 * members that run inside COMUtils.Try with EdxDetectorException.
 */
using System;
using TemApp.OneOmp.Interfaces;
using TemApp.Core.Utilities.Extensions;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
	public abstract class EdxTaskBase<TIOMIEdxTask> : ServerTaskBase<TIOMIEdxTask>, IEdxTask
		where TIOMIEdxTask : class
	{
		#region IEdxTask (abstract)
		protected abstract IEdxDetectorContexts EdxDetectorContexts { get; }
		protected abstract IEdxStopCriterion StopCriterion { get; set; }
		#endregion

		protected EdxTaskBase(IPlatformAccess platformAccess, TIOMIEdxTask iomEdxTask, bool releaseTask)
			: base(platformAccess, iomEdxTask, releaseTask)
		{
		}

		private static T TryCOM<T>(Func<T> func, string name) =>
			COMUtils.Try<T>(func, typeof(EdxDetectorException), x => ErrorCodes.OverrideCOMMessage(x, name), null, true, null, null);

		#region IEdxTask
		IEdxDetectorContexts IEdxTask.EdxDetectorContexts => TryCOM(() => EdxDetectorContexts, "EdxDetectorContexts");
		IEdxStopCriterion IEdxTask.StopCriterion
		{
			get { return TryCOM(() => StopCriterion, "StopCriterion"); }
			// Using the assignment as an expression makes this lambda a Func<IEdxStopCriterion>,
			// so the setter shares the single generic TryCOM helper.
			set { TryCOM(() => StopCriterion = value, "StopCriterion"); }
		}
		#endregion
	}
}
