using Rendario.Applications.Common.Logging;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using IOMIDeviceInformation = Iom4AcquisitionRCW.IDeviceInformation;
using IOMIDeviceInformation2 = Iom4AcquisitionRCW.IDeviceInformation2;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	/// <summary>
	/// Access capability of device information
	/// </summary>
	public static class CapDeviceInformationUtils
	{
		private static ILogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(CapDeviceInformationUtils));

		/// <summary>
		/// Returns the capability interface with the latest version, supported by the Device Information object.
		/// </summary>
		/// <param name="disposeStack">The dispose stack.</param>
		/// <param name="iomCapabilityCamera">The IOM capability camera that should support the device information.</param>
		/// <returns>Interface of the latest version of the device information capability.</returns>
		/// <exception cref="System.NotSupportedException">When the capability camera does not support device information.</exception>
		public static ICapDeviceInformation GetSupportedCapDeviceInformation(IDisposeStack disposeStack, object iomCapabilityCamera)
		{
			// The newer interface is probed first, so a camera object that implements both
			// versions always gets the richer adapter; swapping the order would silently downgrade
			// it.
			IOMIDeviceInformation2 iomDeviceInformation2 = iomCapabilityCamera.As<IOMIDeviceInformation2>();
			if (iomDeviceInformation2 != null)
			{
				Log.Developer1.Information($"Using {typeof(CapDeviceInformation2).FullName} for {nameof(ICapDeviceInformation)}.");

				return new CapDeviceInformation2(disposeStack, iomDeviceInformation2);
			}

			IOMIDeviceInformation iomDeviceInformation = iomCapabilityCamera.As<IOMIDeviceInformation>();
			if (iomDeviceInformation != null)
			{
				Log.Developer1.Information($"Using {typeof(CapDeviceInformation).FullName} for {nameof(ICapDeviceInformation)}.");

				return new CapDeviceInformation(disposeStack, iomDeviceInformation);
			}

			// Reached only when neither version is implemented; callers are expected to handle
			// this rather than receive null.
			throw new System.NotSupportedException($"Capability camera does not support {nameof(IOMIDeviceInformation)} or {nameof(IOMIDeviceInformation2)}");
		}
	}
}
