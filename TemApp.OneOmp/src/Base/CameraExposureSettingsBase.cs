using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.IOM4;

using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;

namespace TemApp.OneOmp.Base
{
	/// <summary>
	/// Base class for lightweight wrappers around IOM implementations of ICameraExposureSettings.
	/// </summary>
	///
	/// <typeparam name="TIOMICameraExposureSettings">The specific IOM electron-optical camera exposure settings
	/// implementation.</typeparam>
	public abstract class CameraExposureSettingsBase<TIOMICameraExposureSettings>
		: CacheableModel, ICameraExposureSettings
		where TIOMICameraExposureSettings : class
	{
		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="CameraExposureSettingsBase{TIOMICameraExposureSettings}"/> instance.
		/// </summary>
		///
		/// <param name="iomCameraExposureSettings">The IOM camera exposure settings instance serving as base for this
		/// instance.</param>
		protected CameraExposureSettingsBase(TIOMICameraExposureSettings iomCameraExposureSettings)
		{
			// The IOM instance is stored without a null check, so a null argument only shows up
			// later when a derived member uses it.
			IOMCameraExposureSettings = iomCameraExposureSettings;
		}

		protected CameraExposureSettingsBase(TIOMICameraExposureSettings iomCameraExposureSettings, bool releaseExposureSettings)
			: this(iomCameraExposureSettings)
		{
			if (releaseExposureSettings) DisposeStack.Push(new DisposableAction(() => COMUtils.ReleaseCOMInstance(iomCameraExposureSettings)));
		}

		#endregion

		#region Properties

		/// <summary>
		/// The IOM camera exposure settings instance providing the source for this instance.
		/// </summary>
		protected TIOMICameraExposureSettings IOMCameraExposureSettings { get; }

		#endregion

		#region ICameraExposureSettings

		/// <summary>
		/// Returns the wrapped IOM settings object itself, so callers can reach the device without
		/// the exception translation used by ExposureTime.
		/// </summary>
		object ICameraExposureSettings.IOMSource
		{
			get { return IOMCameraExposureSettings; }
		}

		double ICameraExposureSettings.ExposureTime
		{
			get
			{
				return COMUtils.Try(
					() => ExposureTime,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraExposureSettings.ExposureTime))
				);
			}
			set
			{
				COMUtils.Try(
					() => ExposureTime = value,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraExposureSettings.ExposureTime))
				);
			}
		}

		Rendario.Applications.Common.Types.RangeData<double> ICameraExposureSettings.SupportedExposureTimeRange
		{
			get
			{
				// SupportedExposureTimeRange is read without COMUtils.Try, so a device failure
				// here is not converted into a CameraDetectorException.
				return SupportedExposureTimeRange;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the exposure time.
		/// </summary>
		protected abstract double ExposureTime { get; set; }

		/// <summary>
		/// Gets the supported exposure time range.
		/// </summary>
		protected abstract Rendario.Applications.Common.Types.RangeData<double> SupportedExposureTimeRange { get; }

		#endregion
	}
}
