/*
 * Maps the IOM align-integrated-image setting onto the base class: Enabled reads and writes the
 * IOM flag, and MinimumExposureTime is read from the IOM object on every access.
 */
using Iom4AcquisitionRCW;
using TemApp.OneOmp.Base;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	public class CapAlignIntegratedImage : CapAlignIntegratedImageBase<IAlignIntegratedImage>
	{
		protected override bool Enabled
		{
			get { return IOMAlignIntegratedImage.AlignIntegratedImage; }
			set { IOMAlignIntegratedImage.AlignIntegratedImage = value; }
		}
		protected override double MinimumExposureTime { get { return IOMAlignIntegratedImage.MinimumExposureTime; } }

		public CapAlignIntegratedImage(IAlignIntegratedImage iomAlignIntegratedImage)
			: base(iomAlignIntegratedImage)
		{ }
	}
}
