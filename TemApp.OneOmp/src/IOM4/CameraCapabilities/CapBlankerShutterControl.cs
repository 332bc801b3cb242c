/*
 * Wraps an IOM blanker/shutter control so the base class can list and switch shuttering modes,
 * with extension methods converting between OMP and IOM shutter values in both directions. The
 * static helper builds the wrapper only when the camera object implements the IOM interface.
 * Otherwise it returns the shared unavailable instance.
 */
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Iom4AcquisitionRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	public class CapBlankerShutterControl : CapBlankerShutterControlBase<IBlankerShutterControl>
	{
		/// <summary>
		/// Always true here, because a camera without the interface gets the unavailable instance
		/// from the factory below instead of this class.
		/// </summary>
		protected override bool IsAvailable => true;
		protected override ShutteringMode[] AvailableShutteringModes
		{
			get
			{
				// Built through CacheProperty, with Beam probed before Screen. A camera supporting
				// both yields [Beam, Screen], and one supporting neither yields an empty array.
				return CacheProperty(() =>
				{
					var supportedShutteringModes = new List<ShutteringMode>();

					AddShutterModeWhenSupported(supportedShutteringModes, ShutteringMode.Beam);
					AddShutterModeWhenSupported(supportedShutteringModes, ShutteringMode.Screen);

					return supportedShutteringModes.ToArray();
				});
			}
		}

		protected override ShutteringMode ShutteringMode
		{
			get { return IOMBlankerShutterControl.SelectedShutter.ToOmpShutteringMode(); }

			set
			{
				// Skips the IOM call when the requested mode is already the selected one.
				if (value == IOMBlankerShutterControl.SelectedShutter.ToOmpShutteringMode())
				{
					return;
				}

				IOMBlankerShutterControl.SelectShutter(value.ToIomSystemBlankerShutters());
			}
		}

		public CapBlankerShutterControl(IDisposeStack disposeStack, IBlankerShutterControl iomBlankerShutterControl)
			: base(disposeStack, iomBlankerShutterControl)
		{ }


		private void AddShutterModeWhenSupported(ICollection<ShutteringMode> supportedShutteringModes,
			ShutteringMode shutteringMode)
		{
			// The IOM indexer, keyed by the converted shutter value, reports whether that shutter
			// is present.
			if (IOMBlankerShutterControl[shutteringMode.ToIomSystemBlankerShutters()])
			{
				supportedShutteringModes.Add(shutteringMode);
			}
		}
	}

	public static class CapBlankerShutterControlUtils
	{
		public static ICapBlankerShutterControl GetSupportedCapBlankerShutterControl(IDisposeStack disposeStack, object iomCapabilityCamera)
		{
			var iomBlankerShutterControl = iomCapabilityCamera.As<IBlankerShutterControl>();
			if (iomBlankerShutterControl == null)
			{
				return UnAvailableCapBlankerShutterControl.Instance;
			}

			ICapBlankerShutterControl capBlankerShutterControl = new CapBlankerShutterControl(disposeStack, iomBlankerShutterControl);

			return capBlankerShutterControl;
		}
	}
}
