using Iom4AcquisitionRCW;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.OneOmp.IOM4.Extensions;
using DynamicRangeCapabilities = TemApp.OneOmp.Interfaces.CameraCapabilities.DynamicRangeCapabilities;
using DynamicRangeOptions = TemApp.OneOmp.Interfaces.CameraCapabilities.DynamicRangeOptions;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	/// <summary>
	/// Capability of the dynamic range control of the camera.
	/// </summary>
	public class CapDynamicRangeControl : CapDynamicRangeControlBase<IDynamicRangeControl>
	{
		/// <inheritdoc />
		protected override DynamicRangeCapabilities SupportedDynamicRangeCapabilities
			=> IOMDynamicRangeControl.SupportedDynamicRangeCapabilities.ToOmpDynamicRangeCapabilities();

		/// <inheritdoc />
		protected override DynamicRangeOptions InputRange
		{
			// Each access converts the enum between type systems; the vendor object holds the only
			// state.
			get => IOMDynamicRangeControl.InputRange.ToOmpDynamicRangeOptions();
			set => IOMDynamicRangeControl.InputRange = value.ToIomDynamicRangeOptions();
		}

		/// <inheritdoc />
		protected override int RangeExtension
		{
			// Range extension and high dynamic range are forwarded unchanged, with no range
			// checking here.
			get => IOMDynamicRangeControl.RangeExtension;
			set => IOMDynamicRangeControl.RangeExtension = value;
		}

		/// <inheritdoc />
		protected override bool HighDynamicRange
		{
			get => IOMDynamicRangeControl.HighDynamicRange;
			set => IOMDynamicRangeControl.HighDynamicRange = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CapDynamicRangeControl"/> class.
		/// </summary>
		/// <param name="iomDynamicRangeControl">The IOM dynamic range control.</param>
		public CapDynamicRangeControl(IDynamicRangeControl iomDynamicRangeControl) : base(iomDynamicRangeControl) { }
	}
}
