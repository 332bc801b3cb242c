/*
 * Wraps one IOM acquisition-mode object and exposes each optional camera capability as a pair. A
 * Supports flag tests whether the IOM object implements the matching IOM interface. A getter
 * throws NotSupportedException naming the mode, capability and camera when that flag is false, and
 * otherwise returns a wrapper built through CacheProperty from the IOM object cast with As.
 * Dose-fraction preview and continuous acquisition also require acquisition-control support. Some
 * wrappers receive the shared DisposeStack and PlatformAccess, others only the IOM view.
 */
using System;
using Iom4AcquisitionRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	public class CapCameraAcquisitionMode : CapCameraAcquisitionModeBase
	{
		/// <summary>
		/// This is a type test only; the camera parameters wrapper is not created until
		/// CameraParameters is read.
		/// </summary>
		protected override bool SupportsCameraParameters => IOMAcquisitionMode is ICameraParameters;

		protected override ICapCameraParameters CameraParameters
		{
			get
			{
				if (SupportsCameraParameters == false)
				{
					// GetNotSupportedMessage is given the mode and the camera name, so the
					// exception identifies which mode on which camera lacks the capability.
					throw new NotSupportedException(CameraCapabilitiesExtensions.GetNotSupportedMessage(AcquisitionMode, "CameraParameters", CameraName));
				}

				return CacheProperty(() =>
				{
					return new CapCameraParameters(DisposeStack, IOMAcquisitionMode.As<ICameraParameters>());
				});
			}
		}

		protected override bool SupportsParameterValidation { get { return IOMAcquisitionMode is IParameterValidation; } }
		protected override ICapParameterValidation ParameterValidation
		{
			get
			{
				if (SupportsParameterValidation == false)
				{
					throw new NotSupportedException(CameraCapabilitiesExtensions.GetNotSupportedMessage(AcquisitionMode, "ParameterValidation", CameraName));
				}

				// Unlike the parameters and exposure wrappers, this one gets neither DisposeStack
				// nor PlatformAccess.
				return CacheProperty(() =>
				{
					return new CapParameterValidation(IOMAcquisitionMode.As<IParameterValidation>());
				});
			}
		}

		protected override bool SupportsExposureSettings => IOMAcquisitionMode is IExposureSettings;
		protected override ICapExposureSettingsFactory ExposureSettingsFactory
		{
			get
			{
				if (SupportsExposureSettings == false)
				{
					throw new NotSupportedException(CameraCapabilitiesExtensions.GetNotSupportedMessage(AcquisitionMode, "ExposureSettingsFactory", CameraName));
				}

				return CacheProperty(() =>
				{
					// The exposure settings factory is one of the wrappers given both DisposeStack
					// and PlatformAccess besides the IOM view.
					return new CapExposureSettingsFactory(DisposeStack, PlatformAccess, IOMAcquisitionMode.As<IExposureSettings>());
				});
			}
		}

		protected override bool SupportsElectronCounting { get { return IOMAcquisitionMode is IElectronCounting; } }
		protected override ICapElectronCounting ElectronCounting
		{
			get
			{
				if (SupportsElectronCounting == false)
				{
					throw new NotSupportedException(CameraCapabilitiesExtensions.GetNotSupportedMessage(AcquisitionMode, "ElectronCounting", CameraName));
				}

				return CacheProperty(() => new CapElectronCounting(IOMAcquisitionMode.As<IElectronCounting>()));
			}
		}

		/// <summary>
		/// True only when the IOM object implements both IAcquisitionControl and
		/// IDoseFractionPreview, because the preview wrapper below is built with
		/// AcquisitionControl.
		/// </summary>
		protected override bool SupportsDoseFractionPreview => SupportsAcquisitionControl && IOMAcquisitionMode is IDoseFractionPreview;
		protected override ICapDoseFractionPreview DoseFractionPreview
		{
			get
			{
				if (SupportsDoseFractionPreview == false)
				{
					throw new NotSupportedException(CameraCapabilitiesExtensions.GetNotSupportedMessage(AcquisitionMode, "DoseFractionPreview", CameraName));
				}

				return CacheProperty(() =>
				{
					// AcquisitionControl is read through its getter, which cannot throw here
					// because SupportsDoseFractionPreview already required acquisition-control
					// support.
					return new CapDoseFractionPreview(DisposeStack, PlatformAccess, AcquisitionControl, IOMAcquisitionMode.As<IDoseFractionPreview>());
				});
			}
		}

		protected override bool SupportsDoseFractionRecording { get { return IOMAcquisitionMode is IDoseFractionRecording; } }
		protected override ICapDoseFractionRecording DoseFractionRecording
		{
			get
			{
				if (SupportsDoseFractionRecording == false)
				{
					throw new NotSupportedException(CameraCapabilitiesExtensions.GetNotSupportedMessage(AcquisitionMode, "DoseFractionRecording", CameraName));
				}

				return CacheProperty(() => new CapDoseFractionRecording(IOMAcquisitionMode.As<IDoseFractionRecording>()));
			}
		}

		protected override bool SupportsDoseFractionation { get { return IOMAcquisitionMode is IDoseFractionation; } }
		protected override ICapDoseFractionationFactory DoseFractionationFactory
		{
			get
			{
				if (SupportsDoseFractionation == false)
				{
					throw new NotSupportedException(CameraCapabilitiesExtensions.GetNotSupportedMessage(AcquisitionMode, "DoseFractionationFactory", CameraName));
				}

				return CacheProperty(() =>
				{
					return new CapDoseFractionationFactory(DisposeStack, PlatformAccess, IOMAcquisitionMode.As<IDoseFractionation>());
				});
			}
		}

		protected override bool SupportsAcquisitionOutput { get { return IOMAcquisitionMode is IAcquisitionOutput; } }
		protected override ICapAcquisitionOutput AcquisitionOutput
		{
			get
			{
				if (SupportsAcquisitionOutput == false)
				{
					throw new NotSupportedException(CameraCapabilitiesExtensions.GetNotSupportedMessage(AcquisitionMode, "AcquisitionOutput", CameraName));
				}

				return CacheProperty(() => new CapAcquisitionOutput(IOMAcquisitionMode.As<IAcquisitionOutput>()));
			}
		}

		/// <summary>
		/// Preview and continuous acquisition both depend on this flag, so an IOM object without
		/// IAcquisitionControl also reports neither of them.
		/// </summary>
		protected override bool SupportsAcquisitionControl { get { return IOMAcquisitionMode is IAcquisitionControl; } }
		protected override ICapAcquisitionControl AcquisitionControl
		{
			get
			{
				if (SupportsAcquisitionControl == false)
				{
					throw new NotSupportedException(CameraCapabilitiesExtensions.GetNotSupportedMessage(AcquisitionMode, "AcquisitionControl", CameraName));
				}

				// Passing this lets the control read AcquisitionMode to choose its wait path. For
				// example, DoseFractionPreview waits on the preview tracker, while the recording
				// and single modes wait on the acquisition tracker.
				return CacheProperty(() => new CapAcquisitionControl(DisposeStack, this, IOMAcquisitionMode.As<IAcquisitionControl>()));
			}
		}

		protected override bool SupportsAlignIntegratedImage { get { return IOMAcquisitionMode is IAlignIntegratedImage; } }
		protected override ICapAlignIntegratedImage AlignIntegratedImage
		{
			get
			{
				if (SupportsAlignIntegratedImage == false)
				{
					throw new NotSupportedException(CameraCapabilitiesExtensions.GetNotSupportedMessage(AcquisitionMode, "AlignIntegratedImage", CameraName));
				}

				return CacheProperty(() =>
				{
					return new CapAlignIntegratedImage(IOMAcquisitionMode.As<IAlignIntegratedImage>());
				});
			}
		}

		/// <summary>
		/// As with dose-fraction preview, continuous acquisition is reported only when acquisition
		/// control is also supported, though the wrapper itself takes only the
		/// IContinuousAcquisition view.
		/// </summary>
		protected override bool SupportsContinuousAcquisition => SupportsAcquisitionControl && IOMAcquisitionMode is IContinuousAcquisition;
		protected override ICapContinuousAcquisition ContinuousAcquisition
		{
			get
			{
				if (SupportsContinuousAcquisition == false)
				{
					throw new NotSupportedException(CameraCapabilitiesExtensions.GetNotSupportedMessage(AcquisitionMode, "ContinuousAcquisition", CameraName));
				}

				return CacheProperty(() =>
				{
					return new CapContinuousAcquisition(IOMAcquisitionMode.As<IContinuousAcquisition>());
				});
			}
		}

		protected override bool SupportsDynamicRangeControl { get { return IOMAcquisitionMode is IDynamicRangeControl; } }
		protected override ICapDynamicRangeControl DynamicRangeControl
		{ 
			get
			{
				if (SupportsDynamicRangeControl == false)
				{
					throw new NotSupportedException(CameraCapabilitiesExtensions.GetNotSupportedMessage(AcquisitionMode, "DynamicRangeControl", CameraName));
				}

				return CacheProperty(() =>
				{
					return new CapDynamicRangeControl(IOMAcquisitionMode.As<IDynamicRangeControl>());
				});
			}
		}

		/// <summary>
		/// releaseAcquisitionMode defaults to true and is handed to the base unchanged. The IOM
		/// object arrives as an untyped object, and each capability is then found by type tests on
		/// it.
		/// </summary>
		public CapCameraAcquisitionMode(IPlatformAccess platformAccess, string cameraName, CapAcquisitionMode capAcquisitionMode, object iomAcquisitionMode, bool releaseAcquisitionMode = true)
			: base(platformAccess, cameraName, capAcquisitionMode, iomAcquisitionMode, releaseAcquisitionMode)
		{ }
	}
}
