using System;

using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;

using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4.Camera;
using TemApp.OneOmp.IOM4.CameraCapabilities;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.Falcon
{
    /// <summary>
    /// Represents the Falcon EC CAP camera detector.
    /// </summary>
    public class IomFalconECCapCameraDetector : IomCapCameraDetector, IIomFalconECCameraDetector
    {
        /// <summary>
        /// Gets a value indicating whether this instance supports equidistant fractionation.
        /// </summary>
        protected virtual bool SupportsEquidistantFractionation => CacheProperty(
          () =>
          {
              // Both conditions must hold: the server version must reach the CAP compression
              // minimum, and the camera must report that it supports the type. The result is
              // cached, so it is computed once per instance and any log message is written only
              // once.
              if (Instrument.Configuration.TemServerVersion >= Constants.MinimalVersionForCapEquidistantCompression
                && GetSupportsFractionationType(FractionationType.EquidistantFractionation))
              {
                  return true;
              }
              // Although the message names only the TEM server version, it is also logged when the
              // version is high enough but the camera does not report support.
              Log.Developer1.Information($"Equidistant fractionation is not supported in TEM {Instrument.Configuration.TemServerVersion}.");
              return false;
          });

        /// <summary>
        /// Gets a value indicating whether this instance supports varidistant fractionation.
        /// </summary>
        protected virtual bool SupportsVaridistantFractionation => CacheProperty(
          () =>
          {
              // Varidistant support uses its own minimum version, separate from the equidistant
              // minimum.
              if (Instrument.Configuration.TemServerVersion >= Constants.MinimalVersionForCapVaridistant
                && GetSupportsFractionationType(FractionationType.VaridistantFractionation))
              {
                  return true;
              }
              Log.Developer1.Information($"Varidistant fractionation is not supported in TEM {Instrument.Configuration.TemServerVersion}.");
              return false;
          });

        /// <summary>
        /// Gets a value indicating whether this instance supports EER (Electron Event Representation) fractionation.
        /// </summary>
        protected virtual bool SupportsEerFractionation => CacheProperty(
          () =>
          {
              // EER support is tied to the all-frames fractionation type and needs only the base
              // CAP minimum version.
              if (Instrument.Configuration.TemServerVersion >= Constants.MinimalVersionForCap
                && GetSupportsFractionationType(FractionationType.AllFramesFractionation))
              {
                  return true;
              }
              Log.Developer1.Information($"EER fractionation is not supported in TEM {Instrument.Configuration.TemServerVersion}.");
              return false;
          });

        /// <summary>
        /// Gets the maximum number of fractions.
        /// </summary>
        protected virtual int MaximumNumberOfDoseFractions => CacheProperty(GetMaximumNumberOfDoseFractions);

        /// <summary>
        /// Gets a value indicating whether this instance supports LZW TIFF file format.
        /// </summary>
        protected virtual bool SupportsTiffLzwFileFormat => CacheProperty(
          () =>
          {
              // The LZW TIFF check reuses the equidistant version minimum and asks about LZW for
              // the equidistant fractionation type only.
              if (Instrument.Configuration.TemServerVersion >= Constants.MinimalVersionForCapEquidistantCompression
                && GetSupportsTiffLzwFileFormat(FractionationType.EquidistantFractionation))
              {
                  return true;
              }
              Log.Developer1.Information($"Tiff Lzw with Equidistant fractionation is not supported in TEM {Instrument.Configuration.TemServerVersion}.");
              return false;
          });

        /// <summary>
        /// These explicit interface members forward to the cached virtual properties, so each
        /// capability query reaches the server at most once.
        /// </summary>
        bool IIomFalconECCameraDetector.SupportsEquidistantFractionation => SupportsEquidistantFractionation;
        bool IIomFalconECCameraDetector.SupportsVaridistantFractionation => SupportsVaridistantFractionation;
        bool IIomFalconECCameraDetector.SupportsEerFractionation => SupportsEerFractionation;
        int IIomFalconECCameraDetector.MaximumNumberOfDoseFractions => MaximumNumberOfDoseFractions;

        bool IIomFalconECCameraDetector.SupportsTiffLzwFileFormat => SupportsTiffLzwFileFormat;

        /// <summary>
        /// Initializes a new instance of the <see cref="IomFalconECCapCameraDetector" /> class.
        /// </summary>
        /// <param name="disposeStack">The stack at which all disposables instanced by this class will be added.</param>
        /// <param name="platformAccess">Reference to the platform access.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomAcquisitionFactory">The IOM acquisition factory.</param>
        public IomFalconECCapCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, Iom4AcquisitionRCW.IAcquisitionFactory iomAcquisitionFactory)
          : base(disposeStack, platformAccess, instrument, iomAcquisitionFactory)
        {
        }

        /// <summary>
        /// Creates a new IOM/COM Falcon EC capcamera context.
        /// </summary>
        /// <param name="cameraAcquisitionMode">The camera acquisition mode.</param>
        protected virtual IDisposable<IFalconECContext> CreateFalconECContext(ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            // Unlike the non-CAP detector, this context is built from the supplied acquisition
            // mode, and no COM dispatcher call is made here.
            return new FalconECCapCameraContext(PlatformAccess, this, cameraAcquisitionMode).ToDisposable();
        }

        /// <summary>
        /// Creates a Falcon EC camera acquisition and preview task.
        /// </summary>
        protected virtual IDisposable<ICameraAcquisitionAndPreviewTask> CreateAcquisitionAndPreviewTask(IDisposable<ICapCameraAcquisitionMode> disposableCameraAcquisitionMode)
        {
            // The disposable acquisition mode is handed to the task, which becomes responsible for
            // it.
            return new CapCameraAcquisitionAndPreviewTask(PlatformAccess, disposableCameraAcquisitionMode).ToDisposable();
        }

        /// <summary>
        /// Creates the CAP camera preview context.
        /// </summary>
        /// <param name="cameraAcquisitionMode">The camera acquisition mode.</param>
        protected virtual IDisposable<ICameraPreviewContext> CreatePreviewContext(ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return new CapCameraPreviewContext(this, cameraAcquisitionMode).ToDisposable();
        }

        IDisposable<IFalconECContext> IIomFalconECCameraDetector.CreateFalconECContext(ICapCameraAcquisitionMode cameraAcquisitionMode) => CreateFalconECContext(cameraAcquisitionMode);

        IDisposable<ICameraAcquisitionAndPreviewTask> IIomFalconECCameraDetector.CreateAcquisitionAndPreviewTask(IDisposable<ICapCameraAcquisitionMode> cameraAcquisitionMode) => CreateAcquisitionAndPreviewTask(cameraAcquisitionMode);

        IDisposable<ICameraPreviewContext> IIomFalconECCameraDetector.CreatePreviewContext(ICapCameraAcquisitionMode cameraAcquisitionMode) => CreatePreviewContext(cameraAcquisitionMode);
    }
}
