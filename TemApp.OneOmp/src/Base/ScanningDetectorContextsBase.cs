/*
 * Collects the detector contexts for a scan and owns their lifetime. Subclasses add entries to
 * Contexts in their Add, which the interface reaches through COMUtils.Try with
 * ScanningDetectorException. Disposing this object disposes every collected context and then
 * empties the list.
 */
using Rendario.Applications.Common.Omp.Interface;

using System.Collections.Generic;
using System.Linq;

using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
	public abstract class ScanningDetectorContextsBase<TIOMIScanningDetectorContexts> : DisposableObjectBase, IScanningDetectorContexts where TIOMIScanningDetectorContexts : class
	{
		protected IPlatformAccess PlatformAccess { get; }
		protected TIOMIScanningDetectorContexts IOMScanningDetectorContexts { get; }

		protected ScanningDetectorContextsBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMIScanningDetectorContexts iomScanningDetectorContexts) : base(disposeStack)
		{
			PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
			IOMScanningDetectorContexts = iomScanningDetectorContexts.ThrowWhenNull(nameof(iomScanningDetectorContexts));
			// The cleanup is registered at construction, so contexts added later are still
			// disposed along with this object.
			DisposeStack.Push(new DisposableAction(DisposeContexts));
        }

        protected List<IScanningDetectorContext> Contexts { get; } = new List<IScanningDetectorContext>();

        private void DisposeContexts()
        {
            foreach (var context in Contexts)
                context.Dispose();
            Contexts.Clear();
        }

		/// <summary>
		/// Builds a fresh array on each read, so callers cannot change the list, and an array
		/// already handed out does not show later additions.
		/// </summary>
		IScanningDetectorContext[] IScanningDetectorContexts.Contexts => Contexts.ToArray();

		void IScanningDetectorContexts.Add(IScanningDetectorContext scanningDetectorContext) =>
			COMUtils.Try(() => Add(scanningDetectorContext), typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(Add)));

		protected abstract void Add(IScanningDetectorContext scanningDetectorContext);
	}
}
