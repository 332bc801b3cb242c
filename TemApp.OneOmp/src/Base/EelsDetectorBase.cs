/*
 * Adapts a wrapped EELS device object to IEelsDetector. Subclasses supply the detector identity
 * members, which interface callers reach through TryCOM with EelsDetectorException and the member
 * name. The device object given to the constructor is kept in IOMDeviceEels.
 */
using System;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
	public abstract class EelsDetectorBase<TIOMIDeviceEels> : CacheableModel, IEelsDetector
		where TIOMIDeviceEels : class
	{
		#region IEelsDetector (abstract)
		protected abstract Detector Id { get; }
		protected abstract DetectorType Type { get; }
		protected abstract string Name { get; }
		protected abstract string CommercialName { get; }
		protected abstract object IOMSource { get; }
		#endregion

		#region Properties
		protected TIOMIDeviceEels IOMDeviceEels { get; }
		#endregion

		protected EelsDetectorBase(
			IDisposeStack disposeStack,
			TIOMIDeviceEels iomDeviceEels)
			: base(disposeStack)
		{
			IOMDeviceEels = iomDeviceEels.ThrowWhenNull(nameof(iomDeviceEels));
		}

		/// <summary>
		/// This follows the same pattern as the EDX helpers but passes EelsDetectorException as the
		/// exception type.
		/// </summary>
		private static T TryCOM<T>(Func<T> func, string name) =>
			COMUtils.Try<T>(func, typeof(EelsDetectorException), x => ErrorCodes.OverrideCOMMessage(x, name), null, true, null, null);

		#region IDetector
		Detector IDetector.Id => TryCOM(() => Id, "Id");
		DetectorType IDetector.Type => TryCOM(() => Type, "Type");
		string IDetector.Name => TryCOM(() => Name, "Name");
		string IDetector.CommercialName => TryCOM(() => CommercialName, "CommercialName");
		#endregion

		#region IEelsDetector
		/// <summary>
		/// Returns the constructor-supplied device object directly, without TryCOM, so reading it
		/// does not go through COMUtils.Try.
		/// </summary>
		object IEelsDetector.IOMSource => IOMDeviceEels;
		#endregion
	}
}
