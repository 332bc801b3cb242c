/*
 * Adapts a wrapped acquisition exposure control object to ICapAcquisitionExposureControl.
 * Subclasses implement the raw CloseShutterDuringReadout property. The explicit interface property
 * runs both its read and its write through COMUtils.Try with the CameraDetectorException type, so
 * callers going through the interface take the wrapped path while subclass code stays unwrapped.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
	/// <summary>
	/// The type parameter is the concrete wrapped object type, which subclasses read through
	/// IOMAcquisitionExposureControl.
	/// </summary>
	public abstract class CapAcquisitionExposureControlBase<TIOMIAcquisitionExposureControl> : ICapAcquisitionExposureControl
		where TIOMIAcquisitionExposureControl : class
	{
		#region Internal properties
		protected TIOMIAcquisitionExposureControl IOMAcquisitionExposureControl { get; }
		#endregion

		#region Protected abstract properties
		protected abstract bool CloseShutterDuringReadout { get; set; }
		#endregion

		protected CapAcquisitionExposureControlBase(TIOMIAcquisitionExposureControl iomAcquisitionExposureControl)
		{
			IOMAcquisitionExposureControl = iomAcquisitionExposureControl.ThrowWhenNull(nameof(iomAcquisitionExposureControl));
		}

		#region Implementation of ICapAcquisitionExposureControl
		bool ICapAcquisitionExposureControl.CloseShutterDuringReadout
		{
			get =>
				COMUtils.Try(() => CloseShutterDuringReadout, typeof(CameraDetectorException));
			set => COMUtils.Try(() => CloseShutterDuringReadout = value, typeof(CameraDetectorException));
		}
		#endregion
	}
}
