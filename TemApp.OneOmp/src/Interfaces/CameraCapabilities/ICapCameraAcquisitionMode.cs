using System;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;
using Rendario.SharedObjects;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Interfaces.CameraCapabilities
{
    /// <summary>
    /// Each optional capability is a Supports flag paired with a getter. Check the flag before
    /// using the getter, because the interface does not define what the getter returns when the
    /// flag is false. CameraName and AcquisitionMode identify the mode.
    /// </summary>
    public interface ICapCameraAcquisitionMode
    {
        string CameraName { get; }
        CapAcquisitionMode AcquisitionMode { get; }
        bool SupportsCameraParameters { get; }
        ICapCameraParameters CameraParameters { get; }
        bool SupportsParameterValidation { get; }
        ICapParameterValidation ParameterValidation { get; }
        bool SupportsExposureSettings { get; }
        ICapExposureSettingsFactory ExposureSettingsFactory { get; }
        bool SupportsElectronCounting { get; }
        ICapElectronCounting ElectronCounting { get; }
        bool SupportsDoseFractionPreview { get; }
        ICapDoseFractionPreview DoseFractionPreview { get; }
        bool SupportsDoseFractionRecording { get; }
        ICapDoseFractionRecording DoseFractionRecording { get; }
        bool SupportsDoseFractionation { get; }
        ICapDoseFractionationFactory DoseFractionationFactory { get; }
        bool SupportsAcquisitionOutput { get; }
        ICapAcquisitionOutput AcquisitionOutput { get; }
        bool SupportsAcquisitionControl { get; }
        ICapAcquisitionControl AcquisitionControl { get; }
        bool SupportsAlignIntegratedImage { get; }
        ICapAlignIntegratedImage AlignIntegratedImage { get; }
        bool SupportsContinuousAcquisition { get; }
        ICapContinuousAcquisition ContinuousAcquisition { get; }
        bool SupportsDynamicRangeControl { get; }
        ICapDynamicRangeControl DynamicRangeControl { get; }
    }
}
