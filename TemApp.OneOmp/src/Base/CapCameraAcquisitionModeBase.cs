/*
 * Base for one camera acquisition mode: it holds the platform access, camera name, mode value and
 * wrapped mode object, and publishes optional capabilities through ICapCameraAcquisitionMode. Each
 * capability comes as a Supports flag plus an accessor, both abstract and forwarded unchanged by
 * explicit interface members, so any rule tying an accessor to its flag belongs to the subclass.
 * Unlike the sibling bases, none of this forwarding goes through COMUtils.Try. On request, the
 * constructor queues a COM release of the wrapped object on the inherited DisposeStack, so the
 * release runs along with the rest of that stack.
 */
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
	public abstract class CapCameraAcquisitionModeBase : CacheableModel, ICapCameraAcquisitionMode
	{
		/// <summary>
		/// No dispose stack is passed in, so the parameterless CacheableModel constructor runs, and
		/// the release action goes to the inherited DisposeStack. releaseAcquisitionMode decides
		/// whether this instance takes on releasing the wrapped COM object.
		/// </summary>
		protected CapCameraAcquisitionModeBase(IPlatformAccess platformAccess, string cameraName, CapAcquisitionMode acquisitionMode, object iomAcquisitionMode, bool releaseAcquisitionMode)
		{
			PlatformAccess = platformAccess;
			CameraName = cameraName;
			AcquisitionMode = acquisitionMode;
			// Only the wrapped object goes through ThrowWhenNull; platform access, camera name and
			// mode are stored as given.
			IOMAcquisitionMode = iomAcquisitionMode.ThrowWhenNull(nameof(iomAcquisitionMode));
			// The lambda captures the constructor argument, which is the same reference just
			// stored. Because the action is pushed after ThrowWhenNull, an exception from that
			// check leaves no release queued.
			if (releaseAcquisitionMode) DisposeStack.Push(new DisposableAction(() => COMUtils.ReleaseCOMInstance(iomAcquisitionMode)));
		}

		#region Internal properties
		protected IPlatformAccess PlatformAccess { get; }
		protected object IOMAcquisitionMode { get; }
		protected string CameraName { get; }
		protected CapAcquisitionMode AcquisitionMode { get; }
		#endregion

		#region Protected abstarct properties
		/// <summary>
		/// The members come in Supports/accessor pairs, and this base never consults the flag
		/// before handing out the accessor.
		/// </summary>
		protected abstract bool SupportsCameraParameters { get; }
		protected abstract ICapCameraParameters CameraParameters { get; }
		protected abstract bool SupportsParameterValidation { get; }
		protected abstract ICapParameterValidation ParameterValidation { get; }
		protected abstract bool SupportsExposureSettings { get; }
		protected abstract ICapExposureSettingsFactory ExposureSettingsFactory { get; }
		protected abstract bool SupportsElectronCounting { get; }
		protected abstract ICapElectronCounting ElectronCounting { get; }
		protected abstract bool SupportsDoseFractionPreview { get; }
		protected abstract ICapDoseFractionPreview DoseFractionPreview { get; }
		protected abstract bool SupportsDoseFractionRecording { get; }
		protected abstract ICapDoseFractionRecording DoseFractionRecording { get; }
		protected abstract bool SupportsDoseFractionation { get; }
		protected abstract ICapDoseFractionationFactory DoseFractionationFactory { get; }
		protected abstract bool SupportsAcquisitionOutput { get; }
		protected abstract ICapAcquisitionOutput AcquisitionOutput { get; }
		protected abstract bool SupportsAcquisitionControl { get; }
		protected abstract ICapAcquisitionControl AcquisitionControl { get; }
		protected abstract bool SupportsAlignIntegratedImage { get; }
		protected abstract ICapAlignIntegratedImage AlignIntegratedImage { get; }
		protected abstract bool SupportsContinuousAcquisition { get; }
		protected abstract ICapContinuousAcquisition ContinuousAcquisition { get; }
		protected abstract bool SupportsDynamicRangeControl { get; }
		protected abstract ICapDynamicRangeControl DynamicRangeControl { get; }
		#endregion

		#region Implementation of ICapCameraAcquisitionMode
		/// <summary>
		/// Explicit members let the protected abstract members keep the same names while the
		/// interface remains the public way in.
		/// </summary>
		string ICapCameraAcquisitionMode.CameraName => CameraName;
		CapAcquisitionMode ICapCameraAcquisitionMode.AcquisitionMode => AcquisitionMode;
		bool ICapCameraAcquisitionMode.SupportsCameraParameters => SupportsCameraParameters;
		ICapCameraParameters ICapCameraAcquisitionMode.CameraParameters => CameraParameters;
		bool ICapCameraAcquisitionMode.SupportsParameterValidation => SupportsParameterValidation;
		ICapParameterValidation ICapCameraAcquisitionMode.ParameterValidation => ParameterValidation;
		bool ICapCameraAcquisitionMode.SupportsExposureSettings => SupportsExposureSettings;
		ICapExposureSettingsFactory ICapCameraAcquisitionMode.ExposureSettingsFactory => ExposureSettingsFactory;
		bool ICapCameraAcquisitionMode.SupportsElectronCounting => SupportsElectronCounting;
		ICapElectronCounting ICapCameraAcquisitionMode.ElectronCounting => ElectronCounting;
		bool ICapCameraAcquisitionMode.SupportsDoseFractionPreview => SupportsDoseFractionPreview;
		ICapDoseFractionPreview ICapCameraAcquisitionMode.DoseFractionPreview => DoseFractionPreview;
		bool ICapCameraAcquisitionMode.SupportsDoseFractionRecording => SupportsDoseFractionRecording;
		ICapDoseFractionRecording ICapCameraAcquisitionMode.DoseFractionRecording => DoseFractionRecording;
		bool ICapCameraAcquisitionMode.SupportsDoseFractionation => SupportsDoseFractionation;
		ICapDoseFractionationFactory ICapCameraAcquisitionMode.DoseFractionationFactory => DoseFractionationFactory;
		bool ICapCameraAcquisitionMode.SupportsAcquisitionOutput => SupportsAcquisitionOutput;
		ICapAcquisitionOutput ICapCameraAcquisitionMode.AcquisitionOutput => AcquisitionOutput;
		bool ICapCameraAcquisitionMode.SupportsAcquisitionControl => SupportsAcquisitionControl;
		ICapAcquisitionControl ICapCameraAcquisitionMode.AcquisitionControl => AcquisitionControl;
		bool ICapCameraAcquisitionMode.SupportsAlignIntegratedImage => SupportsAlignIntegratedImage;
		ICapAlignIntegratedImage ICapCameraAcquisitionMode.AlignIntegratedImage => AlignIntegratedImage;
		bool ICapCameraAcquisitionMode.SupportsContinuousAcquisition => SupportsContinuousAcquisition;
		ICapContinuousAcquisition ICapCameraAcquisitionMode.ContinuousAcquisition => ContinuousAcquisition;
		bool ICapCameraAcquisitionMode.SupportsDynamicRangeControl => SupportsDynamicRangeControl;
		ICapDynamicRangeControl ICapCameraAcquisitionMode.DynamicRangeControl => DynamicRangeControl;
		#endregion
	}
}
