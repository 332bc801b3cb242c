/*
 * Connects the fractionating-camera interface to a camera acquisition mode. The explicit interface
 * properties forward to protected virtual getters and setters that derived camera contexts can
 * override. Setting a fractionation type disposes the previous settings object, then creates a new
 * one through the mode's factory and registers it on the dispose stack. Setting storage parameters
 * stores them and, only when settings exist, pushes the file location, format, corrected-data
 * choice and reference-image flag into them. A type must therefore be set before the storage
 * parameters, and setting a new type afterwards does not reapply stored parameters.
 */
using System;
using System.IO;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Types;
using StorageServerWrapper.Shared.Utilities;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using OutputFileFormat = TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
  /// <summary>
  /// Generic base object for CapFractionatingCamera implementations e.g. Falcon, Ceta, Falcon 3... 
  /// </summary>
  public abstract class CapFractionatingCameraContext<TIomCameraDetector> : CapCameraContext<TIomCameraDetector>,
                                                                            IFractionatingCameraContext
    where TIomCameraDetector : class, IIomCameraDetector
  {
    /// <summary>
    /// GetFractionStorageParameters
    /// </summary>
    /// <returns>IImageStorageParameters</returns>
    protected virtual IImageStorageParameters GetFractionStorageParameters()
    {
      // Returns the last value given to the setter, even if it never reached any settings because
      // no fractionation type was set.
      return FractionStorageParameters;
    }

    /// <summary>
    /// SetFractionStorageParameters
    /// </summary>
    /// <param name="fractionStorageParameters">fractionStorageParameters</param>
    protected virtual void SetFractionStorageParameters(IImageStorageParameters fractionStorageParameters)
    {
      // Stored before the null check, so the getter returns these parameters even when nothing
      // could receive them.
      FractionStorageParameters = fractionStorageParameters;

      // There are no settings when no type was set, when the last type set was null, or when the
      // mode has no dose fractionation; the parameters then stay stored only.
      if (FractionationSettings == null)
      {
        return;
      }

      // Each of the four steps checks its own capability flags and returns early when unsupported,
      // so a camera may receive only some of these values.
      SetFileLocation(fractionStorageParameters);
      SetFileFormat(fractionStorageParameters);
      SetCorrectedImagesChoice(fractionStorageParameters);
      SetSavingReferenceImages(fractionStorageParameters);
    }

    /// <summary>
    /// SetFileLocation
    /// </summary>
    /// <param name="fractionStorageParameters">fractionStorageParameters</param>
    protected virtual void SetFileLocation(IImageStorageParameters fractionStorageParameters)
    {
      // FractionationSettings is not checked here; SetFractionStorageParameters calls this only
      // when a fractionation type is set.
      if (!FractionationSettings.SupportsRecordingFile)
      {
        return;
      }

      // Get file location, and prefix from file name
      string offloadJobFileName = FractionatingUtil.GetOffloadJobFileName(fractionStorageParameters, (FractionationSettings.Type == FractionationType.AllFramesFractionation));
      // The offload file name is split into a directory and a base name. For example,
      // data/run1.tiff gives RelativePath data and FileNamePrefix run1, with the extension
      // dropped.
      FractionationSettings.RelativePath = System.IO.Path.GetDirectoryName(offloadJobFileName);
      FractionationSettings.FileNamePrefix = System.IO.Path.GetFileNameWithoutExtension(offloadJobFileName);
    }

    /// <summary>
    /// SetFileFormat
    /// </summary>
    /// <param name="fractionStorageParameters">fractionStorageParameters</param>
    protected virtual void SetFileFormat(IImageStorageParameters fractionStorageParameters)
    {
      if (!FractionationSettings.SupportsRecordingFile)
      {
        return;
      }

      // Packed MRC needs both the data-correction capability and the corrected-data choice. LZW
      // compression needs TIFF_LZW in the camera's supported formats.
      FractionationSettings.FileFormat = ToOutputFileFormat(fractionStorageParameters.FileFormat,
                                                            FractionationSettings.SupportsRecordingDataCorrection && FractionationSettings.SupportsSaveCorrectedDataChoice, 
                                                            fractionStorageParameters.DoseFractionationOutputFormat, 
                                                            FractionationSettings.SupportedFileFormats, 
                                                            fractionStorageParameters.EnableCompression);
    }

    /// <summary>
    /// SetCorrectedImagesChoice
    /// </summary>
    /// <param name="fractionStorageParameters">fractionStorageParameters</param>
    protected virtual void SetCorrectedImagesChoice(IImageStorageParameters fractionStorageParameters)
    {
      // Both capabilities are required; otherwise SaveCorrectedData keeps whatever value the
      // settings object already has.
      if ((!FractionationSettings.SupportsRecordingDataCorrection) ||
          (!FractionationSettings.SupportsSaveCorrectedDataChoice))
      {
        return;
      }

      // Corrected maps to true, and Original and Packed map to false; any other value throws
      // ArgumentOutOfRangeException out of the storage-parameter setter.
      FractionationSettings.SaveCorrectedData = ToSaveCorrectedImages(fractionStorageParameters.DoseFractionationOutputFormat);
    }

    /// <summary>
    /// SetSavingReferenceImages
    /// </summary>
    /// <param name="fractionStorageParameters">fractionStorageParameters</param>
    protected virtual void SetSavingReferenceImages(IImageStorageParameters fractionStorageParameters)
    {
      if ((!FractionationSettings.SupportsRecordingDataCorrection) ||
          (!FractionationSettings.SupportsSavingReferenceImages))
      {
        return;
      }

      // The settings hold a single flag, which is set if either the dark or the gain reference
      // image is requested.
      FractionationSettings.SaveReferenceData = fractionStorageParameters.StoreDarkReferenceImage || fractionStorageParameters.StoreGainReferenceImage;
    }

    /// <summary>
    /// GetAlignIntegratedImage
    /// </summary>
    /// <returns>bool</returns>
    protected virtual bool GetAlignIntegratedImage()
    {
        // Short-circuits, so AlignIntegratedImage is never touched on a mode without support, and
        // the result is false there.
        return (CameraAcquisitionMode.SupportsAlignIntegratedImage && CameraAcquisitionMode.AlignIntegratedImage.Enabled);
    }

    /// <summary>
    /// SetAlignIntegratedImage
    /// </summary>
    /// <param name="value">value</param>
    protected virtual void SetAlignIntegratedImage(bool value)
    {
      // An unsupported mode ignores the value, and a later get still returns false.
      if (!CameraAcquisitionMode.SupportsAlignIntegratedImage)
      {
        return;
      }

      CameraAcquisitionMode.AlignIntegratedImage.Enabled = value;
    }

    /// <summary>
    /// GetFractionation
    /// </summary>
    /// <returns>IFractionationType</returns>
    protected virtual IFractionationType GetFractionation()
    {
      if (!CameraAcquisitionMode.SupportsDoseFractionation)
      {
        // Null means the acquisition mode offers no dose fractionation.
        return null;
      }

      return FractionationSettings.ToOmpFractionationType();
    }

    /// <summary>
    /// SetFractionation
    /// </summary>
    /// <param name="fractionationType">fractionationType</param>
    protected virtual void SetFractionation(IFractionationType fractionationType)
    {
      if (!CameraAcquisitionMode.SupportsDoseFractionation)
      {
        // When unsupported, the existing settings are kept and the new type is ignored.
        return;
      }

      // Dispose any previous settings
      if (DisposableFractionationSettings != null)
      {
        // Dispose object from FractionationSettings
        DisposeStack.DisposeItem(DisposableFractionationSettings);
        // Cleared right after disposal, so FractionationSettings reads null if the new type is
        // null or if creating the new settings throws.
        DisposableFractionationSettings = null;
      }

      // A null type only removes the old settings, and later storage parameters are then kept
      // without being applied.
      if ((fractionationType == null))
      {
        return;
      }

      // Create new fractionation settings
      DisposableFractionationSettings = DisposeStack.Push(CameraAcquisitionMode.DoseFractionationFactory.CreateFractionationSettings(fractionationType));
    }

    /// <summary>
    /// FractionationSettings
    /// </summary>
    private IDisposable<ICapFractionationSettings> DisposableFractionationSettings { get; set; }

    /// <summary>
    /// Unwraps the disposable holder and yields null whenever no settings object exists.
    /// </summary>
    protected ICapFractionationSettings FractionationSettings
    {
      get
      {
        return DisposableFractionationSettings?.Object;
      }
    }

    /// <summary>
    /// FractionStorageParameters
    /// </summary>
    protected IImageStorageParameters FractionStorageParameters{ get; private set; }

    /// <summary>
    /// NumberOfFrames
    /// </summary>
    /// <returns>int</returns>
    protected int NumberOfFrames
    {
      get
      {
        if (FractionationSettings != null)
        {
          return FractionationSettings.NumberOfFrames;
        }

        // Logs a developer warning and returns 0 instead of throwing when there are no settings.
        Log.Developer2.Warning("No FractionationSettings available, are you using a compatible fractionation type for " + IomCameraDetector.Name + " ?");

        return 0;
      }
    }

    /// <summary>
    /// CompressionEnabled
    /// </summary>
    /// <returns>bool</returns>
    protected bool CompressionEnabled
    {
      get
      {
        // Read once into a local, because each read of FractionationSettings goes through the
        // holder again; the null check and the reads then use the same instance.
        var cachedFractionationSettings = FractionationSettings;

        // True for TIFF_LZW, which SetFileFormat picks for TIFF when compression is enabled and
        // supported.
        return (cachedFractionationSettings != null) &&
               cachedFractionationSettings.SupportsRecordingFile &&
               (cachedFractionationSettings.FileFormat == OutputFileFormat.TIFF_LZW);
      }
    }

    /// <summary>
    /// ToOutputFileFormat
    /// </summary>
    /// <param name="imageFileFormat">imageFileFormat</param>
    /// <param name="supportsCorrectionChoice">supportsCorrectionChoice</param>
    /// <param name="doseFractionationOutputFormat">doseFractionationOutputFormat</param>
    /// <param name="supportedFileFormats">supportedFileFormats</param>
    /// <param name="enableCompression">enableCompression</param>
    /// <returns>OutputFileFormat</returns>
    static OutputFileFormat ToOutputFileFormat(ImageFileFormat imageFileFormat, bool supportsCorrectionChoice, DoseFractionationOutputFormat doseFractionationOutputFormat, OutputFileFormat[] supportedFileFormats, bool enableCompression)
    {
      // Example: TIFF with compression enabled and TIFF_LZW listed gives TIFF_LZW, while the same
      // call with compression off or LZW unlisted gives TIFF. MRC gives MRCPacked only when
      // correction choice is supported and the output is Packed; otherwise it gives MRC.
      switch (imageFileFormat)
      {
        case ImageFileFormat.DM4:
          return OutputFileFormat.DM4;

        case ImageFileFormat.MRC:
          if (supportsCorrectionChoice && (doseFractionationOutputFormat == DoseFractionationOutputFormat.Packed))
          {
            return OutputFileFormat.MRCPacked;
          }

          return OutputFileFormat.MRC;

        case ImageFileFormat.TIFF:
          if (enableCompression && supportedFileFormats.Contains(OutputFileFormat.TIFF_LZW))
          {
            return OutputFileFormat.TIFF_LZW;
          }

          return OutputFileFormat.TIFF;

        case ImageFileFormat.TIFF_EER:
          return OutputFileFormat.TIFF_EER;

        default:
          // Any other format throws out of SetFractionStorageParameters after the file location
          // has already been written.
          throw new ArgumentOutOfRangeException(nameof(imageFileFormat), imageFileFormat, null);
      }
    }

    /// <summary>
    /// Only Corrected asks for corrected frames; Packed counts as uncorrected here and shows up
    /// instead as the MRCPacked file format.
    /// </summary>
    static bool ToSaveCorrectedImages(DoseFractionationOutputFormat doseFractionationOutputFormat)
    {
      switch (doseFractionationOutputFormat)
      {
        case DoseFractionationOutputFormat.Corrected:
          return true;

        case DoseFractionationOutputFormat.Original:
        case DoseFractionationOutputFormat.Packed:
          return false;

        default:
          throw new ArgumentOutOfRangeException(nameof(doseFractionationOutputFormat), doseFractionationOutputFormat, null);
      }
    }

    /// <summary>
    /// AlignIntegratedImage
    /// </summary>
    /// <returns>bool</returns>
    bool IFractionatingCameraContext.AlignIntegratedImage
    {
      get
      {
        return GetAlignIntegratedImage();
      }

      set
      {
        SetAlignIntegratedImage(value);
      }
    }

    /// <summary>
    /// Fractionation
    /// </summary>
    /// <returns>IFractionationType</returns>
    IFractionationType IFractionatingCameraContext.Fractionation
    {
      get
      {
        return GetFractionation();
      }
      set
      {
        SetFractionation(value);
      }
    }

    /// <summary>
    /// FractionStorageParameters
    /// </summary>
    IImageStorageParameters IFractionatingCameraContext.FractionStorageParameters
    {
      get
      {
        return GetFractionStorageParameters();
      }
      set
      {
        SetFractionStorageParameters(value);
      }
    }

    /// <summary>
    /// NumberOfFrames
    /// </summary>
    /// <returns>int</returns>
    int IFractionatingCameraContext.NumberOfFrames
    {
      get
      {
        return NumberOfFrames;
      }
    }

    /// <summary>
    /// CompressionEnabled
    /// </summary>
    /// <returns>bool</returns>
    bool IFractionatingCameraContext.CompressionEnabled
    {
      get
      {
        return CompressionEnabled;
      }
    }

    /// <summary>
    /// CapFractionatingCameraContext
    /// </summary>
    /// <param name="platformAccess">platformAccess</param>
    /// <param name="iomCameraDetector">iomCameraDetector</param>
    /// <param name="cameraAcquisitionMode">cameraAcquisitionMode</param>
    protected CapFractionatingCameraContext(IPlatformAccess platformAccess, TIomCameraDetector iomCameraDetector, ICapCameraAcquisitionMode cameraAcquisitionMode) : base(platformAccess, iomCameraDetector, cameraAcquisitionMode)
    {
    }
  }
}
