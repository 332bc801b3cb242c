/*
 * Abstract base for the IOM exposure-settings wrappers. The explicit ICapExposureSettings members
 * route through COMUtils.Try to the protected members that subclasses override. Acquisition
 * exposure control is offered only when the IOM settings object can be cast to
 * IAcquisitionExposureControl. When it can, the wrapper is built through CacheProperty; when it
 * cannot, a NotSupportedException names the acquisition mode and the camera.
 */
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Extensions;
using Rendario.Imaging.gen.Pipeline;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using IOMIAcquisitionExposureControl = Iom4AcquisitionRCW.IAcquisitionExposureControl;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	/// <summary>
	/// Capability to access exposure settings.
	/// </summary>
	public abstract class CapExposureSettings<TIOMIExposureSettings> : CameraExposureSettingsBase<TIOMIExposureSettings>, ICapExposureSettings where TIOMIExposureSettings : class
	{
		/// <summary>
		/// releaseExposureSettings is passed straight to the base class. In this class,
		/// cameraAcquisitionMode is used only to build the not-supported message.
		/// </summary>
		protected CapExposureSettings(TIOMIExposureSettings iomExposureSettings, ICapCameraAcquisitionMode cameraAcquisitionMode, bool releaseExposureSettings)
			: base(iomExposureSettings, releaseExposureSettings)
		{
			CameraAcquisitionMode = cameraAcquisitionMode;
		}


		/// <summary>
		/// This is re-evaluated on every access and is null when the IOM settings object lacks the
		/// exposure-control interface. SupportsAcquisitionExposureControl relies on that null.
		/// </summary>
		private IOMIAcquisitionExposureControl IOMAcquisitionExposureControl => IOMCameraExposureSettings.As<IOMIAcquisitionExposureControl>();

		/// <inheritdoc />
		ICapAcquisitionExposureControl ICapExposureSettings.AcquisitionExposureControl => COMUtils.Try<ICapAcquisitionExposureControl>(() => AcquisitionExposureControl);

		/// <inheritdoc />
		ExposureSettingsType ICapExposureSettings.Type => COMUtils.Try<ExposureSettingsType>(() => Type);

		/// <inheritdoc />
		bool ICapExposureSettings.SupportsAcquisitionExposureControl => COMUtils.Try<bool>(() => SupportsAcquisitionExposureControl);

		/// <see cref="ICapExposureSettings.Type"/>
		protected abstract ExposureSettingsType Type { get; }

		/// <summary>
		/// The capability camera acquisition mode.
		/// </summary>
		protected virtual ICapCameraAcquisitionMode CameraAcquisitionMode { get; }

		/// <see cref="ICapExposureSettings.SupportsAcquisitionExposureControl"/>
		protected virtual bool SupportsAcquisitionExposureControl => IOMAcquisitionExposureControl != null;

		/// <see cref="ICapExposureSettings.AcquisitionExposureControl"/>
		protected virtual ICapAcquisitionExposureControl AcquisitionExposureControl
		{
			get
			{
				// The support check runs before CacheProperty, so an unsupported object throws on
				// every read and nothing is built.
				if (!SupportsAcquisitionExposureControl)
				{
					throw new System.NotSupportedException(CameraAcquisitionMode.AcquisitionMode.GetNotSupportedMessage(nameof(AcquisitionExposureControl), CameraAcquisitionMode.CameraName));
				}

				// The wrapper is created inside CacheProperty, the same mechanism these
				// capabilities use for other cached values.
				return CacheProperty(() => new CapAcquisitionExposureControl(IOMAcquisitionExposureControl));
			}
		}
	}
}
