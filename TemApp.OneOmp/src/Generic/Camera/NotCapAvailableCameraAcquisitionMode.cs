using System;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Generic.Camera
{
    /// <summary>
    /// An <see cref="ICapCameraAcquisitionMode"/> with no capabilities supported.
    /// <see cref="SupportsCameraParameters"/>, <see cref="SupportsParameterValidation"/>, <see cref="SupportsExposureSettings"/>,
    /// <see cref="SupportsElectronCounting"/>, <see cref="SupportsDoseFractionPreview"/>, <see cref="SupportsDoseFractionRecording"/>,
    /// <see cref="SupportsDoseFractionation"/>, <see cref="SupportsDynamicRangeControl"/>, <see cref="SupportsAcquisitionOutput"/>,
    /// <see cref="SupportsAcquisitionControl"/>, <see cref="SupportsAlignIntegratedImage"/> and <see cref="SupportsContinuousAcquisition"/>
    /// return false. For the getter the property always throw <see cref="NotSupportedException"/> are thrown.
    /// This implementation follows the singleton or singleton-like pattern.
    /// </summary>
    public sealed class NotCapAvailableCameraAcquisitionMode : ICapCameraAcquisitionMode
    {
        /// <summary>
        /// The private constructor keeps Instance the only object, so callers may compare against
        /// it.
        /// </summary>
        private NotCapAvailableCameraAcquisitionMode() { }

        public static ICapCameraAcquisitionMode Instance { get; } = new NotCapAvailableCameraAcquisitionMode();

        /// <summary>
        /// Empty rather than throwing, so the name can be shown or logged without guarding.
        /// </summary>
        public string CameraName => string.Empty;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public CapAcquisitionMode AcquisitionMode => throw new NotSupportedException();

        public bool SupportsCameraParameters => false;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public ICapCameraParameters CameraParameters => throw new NotSupportedException();

        public bool SupportsParameterValidation => false;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public ICapParameterValidation ParameterValidation => throw new NotSupportedException();

        public bool SupportsExposureSettings => false;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public ICapExposureSettingsFactory ExposureSettingsFactory => throw new NotSupportedException();

        public bool SupportsElectronCounting => false;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public ICapElectronCounting ElectronCounting => throw new NotSupportedException();

        public bool SupportsDoseFractionPreview => false;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public ICapDoseFractionPreview DoseFractionPreview => throw new NotSupportedException();

        public bool SupportsDoseFractionRecording => false;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public ICapDoseFractionRecording DoseFractionRecording => throw new NotSupportedException();

        public bool SupportsDoseFractionation => false;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public ICapDoseFractionationFactory DoseFractionationFactory => throw new NotSupportedException();

        public bool SupportsAcquisitionOutput => false;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public ICapAcquisitionOutput AcquisitionOutput => throw new NotSupportedException();

        public bool SupportsAcquisitionControl => false;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public ICapAcquisitionControl AcquisitionControl => throw new NotSupportedException();

        public bool SupportsAlignIntegratedImage => false;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public ICapAlignIntegratedImage AlignIntegratedImage => throw new NotSupportedException();

        public bool SupportsContinuousAcquisition => false;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public ICapContinuousAcquisition ContinuousAcquisition => throw new NotSupportedException();

        public bool SupportsDynamicRangeControl => false;

        /// <summary>
        /// Unsupported, always thrown. <seealso cref="NotSupportedException"/>
        /// </summary>
        public ICapDynamicRangeControl DynamicRangeControl => throw new NotSupportedException();
    }
}
