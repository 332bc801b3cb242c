using System;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using Iom4AcquisitionRCW;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	/// <summary>
	/// Capability of the Device Information.
	/// </summary>
	public class CapDeviceInformation2 : CapDeviceInformationBase<IDeviceInformation2>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CapDeviceInformation2"/> class.
		/// </summary>
		/// <param name="disposeStack">The dispose stack.</param>
		/// <param name="iomDeviceInformation">The IOM device information.</param>
		public CapDeviceInformation2(IDisposeStack disposeStack, IDeviceInformation2 iomDeviceInformation) : base(disposeStack, iomDeviceInformation) {}

		/// <inheritdoc />
		protected override Detector Id => CacheProperty(() => ((IomAcquisitionCameraRCW.enCameraLocation)IOMDeviceInformation.Location).ToOmpDetector());

		/// <inheritdoc />
		protected override Guid PhysicalDeviceId => CacheProperty(() => IOMDeviceInformation.PhysicalDeviceId);

		/// <inheritdoc />
		protected override Rendario.SharedObjects.CameraLocation Location => CacheProperty(() => ((IomAcquisitionCameraRCW.enCameraLocation)IOMDeviceInformation.Location).ToOmpCameraLocation());

		/// <inheritdoc />
		protected override string CommercialName => CacheProperty(() => IOMDeviceInformation.CommercialName);
	}
}
