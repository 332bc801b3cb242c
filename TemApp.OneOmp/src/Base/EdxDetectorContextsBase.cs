/*
 * Adapts a wrapped collection of EDX detector contexts to IEdxDetectorContexts. It keeps the
 * object supplied at construction and passes the dispose stack to DisposableObjectBase.
 */
using System;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4;
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.Base
{
	public abstract class EdxDetectorContextsBase<TIOMIEdxDetectorContexts> : DisposableObjectBase, IEdxDetectorContexts
		where TIOMIEdxDetectorContexts : class
	{
		#region IEdxDetectorContexts (abstract)
		protected abstract void Add(IEdxDetectorContext edxDetectorContext);
		#endregion

		#region Properties
		protected TIOMIEdxDetectorContexts IOMEdxDetectorContexts { get; }
		#endregion

		protected EdxDetectorContextsBase(IDisposeStack disposeStack, TIOMIEdxDetectorContexts iomEdxDetectorContexts)
			: base(disposeStack)
		{
			IOMEdxDetectorContexts = iomEdxDetectorContexts.ThrowWhenNull(nameof(iomEdxDetectorContexts));
		}

		#region IEdxDetectorContexts
		/// <summary>
		/// The explicit new Action selects the void overload of COMUtils.Try. The call is reported
		/// under the member name "Add", with EdxDetectorException as the exception type.
		/// </summary>
		void IEdxDetectorContexts.Add(IEdxDetectorContext edxDetectorContext) =>
			COMUtils.Try(new Action(() => Add(edxDetectorContext)), typeof(EdxDetectorException), x => ErrorCodes.OverrideCOMMessage(x, "Add"), null, true, null, null);
		#endregion
	}
}
