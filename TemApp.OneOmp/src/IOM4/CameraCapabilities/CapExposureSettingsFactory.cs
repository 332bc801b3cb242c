/*
 * Queries and creates IOM exposure settings by type. Each ExposureSettingsType is mapped to an IOM
 * interface GUID, which is used both for the support query and for creation. Both creation paths
 * go through InternalCreateExposureSettings. It makes the IOM call on the COM dispatcher and
 * converts the result into a capability wrapper tied to the given acquisition mode. The
 * camera-exposure path always requests TimeBased and casts the result to ICameraExposureSettings.
 */
using System;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Imaging.gen.Pipeline;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using Iom4AcquisitionRCW;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	/// <summary>
	/// Camera exposure settings factory
	/// </summary>
	public class CapExposureSettingsFactory : CapExposureSettingsFactoryBase<IExposureSettings>
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="disposeStack">DisposeStack</param>
		/// <param name="platformAccess">The platform access.</param>
		/// <param name="iomExposureSettings">The IOM exposure settings.</param>
		public CapExposureSettingsFactory(IDisposeStack disposeStack, IPlatformAccess platformAccess, IExposureSettings iomExposureSettings) : base(disposeStack, platformAccess, iomExposureSettings)
		{
		}

		/// <inheritdoc />
		protected override bool SupportsExposureSettings(ExposureSettingsType type)
		{
			// Unknown is rejected before any GUID mapping or IOM call.
			type.ThrowWhenUnknown(nameof(type), ExposureSettingsType.Unknown);

			Guid iomGuid = type.ToIomInterfaceId();
			// The IOM method takes the GUID by ref, hence the local variable.
			return IOMExposureSettingsFactory.SupportsExposureSetting(ref iomGuid);
		}

		/// <inheritdoc />
		protected override IDisposable<ICapExposureSettings> CreateExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode, ExposureSettingsType type)
		{
			// Only this creation path validates the type. The camera-exposure path passes the
			// fixed TimeBased value instead.
			type.ThrowWhenUnknown(nameof(type), ExposureSettingsType.Unknown);

			// ToDisposable adapts the wrapper to the IDisposable<> return type expected by the
			// base class.
			return InternalCreateExposureSettings(cameraAcquisitionMode, type).ToDisposable();
		}

		/// <inheritdoc />
		protected override IDisposable<ICameraExposureSettings> CreateCameraExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode)
			=> ((ICameraExposureSettings)InternalCreateExposureSettings(cameraAcquisitionMode, ExposureSettingsType.TimeBased)).ToDisposable();

		/// <summary>
		/// This helper does no type check itself, so its callers must keep Unknown out.
		/// </summary>
		private ICapExposureSettings InternalCreateExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode, ExposureSettingsType type)
		{
			// The IOM factory call runs on the COM dispatcher. The GUID is computed inside the
			// delegate and passed by ref.
			object iomExposureSetting = PlatformAccess.COMDispatcher.Invoke(() =>
			{
				Guid iomGuid = type.ToIomInterfaceId();
				return IOMExposureSettingsFactory.CreateExposureSettings(ref iomGuid);
			});

			// Conversion happens after the dispatcher returns. The type selects the wrapper, which
			// is given the acquisition mode and the raw IOM object.
			return type.ToCapExposureSettings(cameraAcquisitionMode, iomExposureSetting);
		}
	}
}
