/*
 * Passes the IOM exposure control's close-shutter-during-readout flag to the base class; the
 * property reads and writes the IOM object directly, with no caching or checks.
 */
using Iom4AcquisitionRCW;
using TemApp.OneOmp.Base;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	public class CapAcquisitionExposureControl : CapAcquisitionExposureControlBase<IAcquisitionExposureControl>
	{
		protected override bool CloseShutterDuringReadout
		{
			get { return IOMAcquisitionExposureControl.CloseShutterDuringReadout; }
			set { IOMAcquisitionExposureControl.CloseShutterDuringReadout = value; }
		}

		public CapAcquisitionExposureControl(IAcquisitionExposureControl iomAcquisitionExposureControl)
			: base(iomAcquisitionExposureControl)
		{ }
	}
}
