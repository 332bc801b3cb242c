/*
 * Abstraction over one IOM camera detector. It exposes the underlying source object, change
 * events, identity, location, insertion state, operational state, pixel and readout geometry,
 * binning, shuttering, acquisition modes, conversion range and protection status. Commands enable,
 * disable, insert and retract the detector. Factories create a disposable acquisition mode, and
 * from that mode a task, a context and exposure settings.
 */
using System;
using System.Drawing;

using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using Rendario.SharedObjects;

using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Interfaces
{
  public interface IIomCameraDetector
  {
    /// <summary>
    /// The underlying source object is typed only as object, so callers must cast it.
    /// </summary>
    object IOMSource { get; }

    IIomCameraDetectorEvents Events { get; }
    bool SupportsCapabilities { get; }
    
    Detector Id { get; }
    Guid PhysicalDeviceId { get; }
    string Name { get; }
    string CommercialName { get; }
    CameraLocation Location { get; }
    bool Insertable { get; }
    DetectorInsertionState InsertionState { get; }
    double InsertionDelay { get; }
    CameraState State { get; }
    string NotOperationalReason { get; }
    IVector PixelSize { get; }
    bool DoseSensitive { get; }
    bool SupportsShutterControl { get; }
    CorrectionMode[] SupportedCorrectionModes { get; }
    CameraReadoutArea[] SupportedReadoutAreas { get; }
    bool SupportsPreExposure { get; }
    /// <summary>
    /// ShutteringMode is settable. AvailableShutteringModes lists the values it can take.
    /// </summary>
    ShutteringMode ShutteringMode { get; set; }
    ShutteringMode[] AvailableShutteringModes { get; }
    IResolution[] SupportedPixelBinningValues { get; }
    BinningMode[] SupportedBinningModes { get; }
    Rectangle MaximumReadOutArea { get; }
    /// <summary>
    /// Two mode lists are kept: the platform's CameraAcquisitionMode values, and the
    /// CapAcquisitionMode values used by the factories below.
    /// </summary>
    CameraAcquisitionMode[] SupportedAcquisitionModes { get; }
    CapAcquisitionMode[] CapAcquisitionModes { get; }
    bool SupportsElectronCounting { get; }
    /// <summary>
    /// OptimalConversionRange is paired with SupportsOptimalConversionRange, and ProtectionStatus
    /// is paired with SupportsProtectionStatus.
    /// </summary>
    bool SupportsOptimalConversionRange { get; }
    RangeData<double> OptimalConversionRange { get; }
    bool SupportsProtectionStatus { get; }
    IProtectionStatus ProtectionStatus { get; }
    bool IgnoreUnavailableStorageSystem { get; set; }

    /// <summary>
    /// Returns a Result rather than a bool, so a negative answer can carry detail.
    /// </summary>
    Result Supports<T>() where T: class;
    bool IsEnabled();
    void Enable();
    void Disable();
    void Insert();
    void Retract();

    /// <summary>
    /// The task, context and exposure-settings factories each need an ICapCameraAcquisitionMode, so
    /// the acquisition mode is created first.
    /// </summary>
    IDisposable<ICapCameraAcquisitionMode> CreateCameraAcquisitionMode(CapAcquisitionMode acquisitionMode);
    IDisposable<ICameraTask> CreateCameraTask(ICapCameraAcquisitionMode cameraAcquisitionMode);
    IDisposable<ICameraContext> CreateCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode);
    IDisposable<ICameraExposureSettings> CreateCameraExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode);
  }
}
