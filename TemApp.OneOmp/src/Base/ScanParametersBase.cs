/*
 * Wraps a scan-parameters object of generic type behind the IScanParameters interface. Each
 * explicit interface member forwards to a protected abstract member that a subclass implements.
 * The call is routed through COMUtils.Try together with ScanningDetectorException and a callback
 * that passes its argument and the member's name to IOM4.ErrorCodes.OverrideCOMMessage.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Imaging.gen.Scanning;


using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
	public abstract class ScanParametersBase<TIOMIScanParameters> : DisposableObjectBase, IScanParameters where TIOMIScanParameters : class
	{
		protected ScanParametersBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMIScanParameters iomScanParameters) : base(disposeStack)
		{
			PlatformAccess = platformAccess;
			// A null wrapped object throws here, naming its parameter; platformAccess is kept
			// exactly as passed.
			IOMScanParameters = iomScanParameters.ThrowWhenNull(nameof(iomScanParameters));
		}

		protected IPlatformAccess PlatformAccess { get; }

		/// <summary>
		/// Internal rather than protected, so other types in this assembly can reach the wrapped
		/// object when they are given an instance of this class.
		/// </summary>
		internal TIOMIScanParameters IOMScanParameters { get; }

		object IScanParameters.IOMSource => IOMSource;
		IScanningDetectorContexts IScanParameters.ScanningDetectorContexts => COMUtils.Try(() => ScanningDetectorContexts, typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ScanningDetectorContexts)));

		void IScanParameters.SetScanPattern(IPattern pattern) =>
			COMUtils.Try(() => SetScanPattern(pattern), typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(SetScanPattern)));

		void IScanParameters.SetEndPosition(ScanPosition endPosition) =>
			COMUtils.Try(() => SetEndPosition(endPosition), typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(SetEndPosition)));

		protected abstract object IOMSource { get; }
		protected abstract IScanningDetectorContexts ScanningDetectorContexts { get; }
		protected abstract void SetScanPattern(IPattern pattern);
		protected abstract void SetEndPosition(ScanPosition endPosition);
	}
}
