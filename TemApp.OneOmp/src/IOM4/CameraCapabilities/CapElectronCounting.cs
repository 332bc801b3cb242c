using Iom4AcquisitionRCW;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	/// <summary>
	/// Capability of the electron counting of the camera.
	/// </summary>
	public class CapElectronCounting : CapElectronCountingBase<IElectronCounting>
	{
		/// <inheritdoc />
		protected override Rendario.Applications.Common.Types.RangeData<double> OptimalConversionRange =>
			IOMElectronCounting.OptimalConversionRange.ToOmpRangeData();

		/// <inheritdoc />
		protected override bool Enabled
		{
			// The application name Enabled maps to the vendor ElectronCounting flag; no state is
			// kept locally.
			get => IOMElectronCounting.ElectronCounting;
			set => IOMElectronCounting.ElectronCounting = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CapElectronCounting"/> class.
		/// </summary>
		/// <param name="iomElectronCounting">The IOM electron counting.</param>
		public CapElectronCounting(IElectronCounting iomElectronCounting) : base(iomElectronCounting) {}
	}
}
