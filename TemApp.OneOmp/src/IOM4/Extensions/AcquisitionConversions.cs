/*
 * Translates values between the acquisition server's interop types and the application's own
 * enums, geometry and settings types, as extension methods that callers chain on whichever side
 * they hold. Each method is a separate mapping of its argument alone, with no shared state and no
 * required call order. Most enum mappings are one to one and throw ArgumentOutOfRangeException for
 * any value without an arm, while the three protection mappings fall back to an Unknown value
 * instead. Some mappings are many-to-one or partial, so converting there and back does not always
 * return the starting value. The dose-fraction and rectangle conversions also shift numbers
 * between the two sides' conventions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using Rendario.SharedObjects;
using Iom4AcquisitionRCW;
using TemApp.OneOmp.Interfaces;
using Rectangle = System.Drawing.Rectangle;
using Interface = Rendario.Applications.Common.Omp.Interface.Interface;
using Types = Rendario.Applications.Common.Omp.Interface.Types;
using ProtectionMechanism = TemApp.OneOmp.Interfaces.ProtectionMechanism;
using ProtectionCause = TemApp.OneOmp.Interfaces.ProtectionCause;
using ProtectionEffect = TemApp.OneOmp.Interfaces.ProtectionEffect;
using CorrectionMode = Rendario.Applications.Common.Omp.Interface.CorrectionMode;
using FixedReadoutArea = Iom4AcquisitionRCW.FixedReadoutArea;

namespace TemApp.OneOmp.IOM4.Extensions;

/// <summary>
/// Holds only static extension methods and no fields, so each result depends on the argument alone.
/// </summary>
public static class AcquisitionConversions
{
    /// <summary>
    /// Maps the server's three correction modes one to one. Any other value, including an undefined
    /// number cast to the enum, throws ArgumentOutOfRangeException carrying that value.
    /// </summary>
    public static CorrectionMode ToOmpCorrectionMode(this ImageCorrectionMode imageCorrectionMode)
    {
        return imageCorrectionMode switch
        {
            ImageCorrectionMode.ImageCorrectionModeNone => CorrectionMode.None,
            ImageCorrectionMode.ImageCorrectionModeDefects => CorrectionMode.Defects,
            ImageCorrectionMode.ImageCorrectionModeGainRef => CorrectionMode.GainRef,
            _ => throw new ArgumentOutOfRangeException(nameof(imageCorrectionMode), imageCorrectionMode, null)
        };
    }


    /// <summary>
    /// Inverse of ToOmpCorrectionMode, so None, Defects and GainRef round-trip unchanged. It uses a
    /// switch statement with a return in each case, so only a value that matches no case reaches
    /// the throw after the switch.
    /// </summary>
    public static ImageCorrectionMode ToIomImageCorrectionMode(this CorrectionMode correctionMode)
    {
        switch (correctionMode)
        {
            case CorrectionMode.None: 
                return ImageCorrectionMode.ImageCorrectionModeNone;
            case CorrectionMode.Defects: 
                return ImageCorrectionMode.ImageCorrectionModeDefects;
            case CorrectionMode.GainRef: 
                return ImageCorrectionMode.ImageCorrectionModeGainRef;
        }

        throw new ArgumentOutOfRangeException(nameof(correctionMode), correctionMode, null);
    }

    /// <summary>
    /// The server's acquisition states cover only Inactive, Waiting and Processing, so this mapping
    /// never yields Finished. The task-state mapping in AcquisitionCoreConversions is the one that
    /// can produce Finished.
    /// </summary>
    public static Interface.ServerTaskState ToOmpServerTaskState(this AcquisitionState acquisitionState)
    {
        return acquisitionState switch
        {
            AcquisitionState.AcquisitionStateInactive    => Interface.ServerTaskState.Inactive,
            AcquisitionState.AcquisitionStateWaiting     => Interface.ServerTaskState.Waiting,
            AcquisitionState.AcquisitionStateProcessing  => Interface.ServerTaskState.Processing,
            _                                           => throw new ArgumentOutOfRangeException(nameof(acquisitionState), acquisitionState, null)
        };
    }
    
    /// <summary>
    /// Picks the interface ID from the runtime type of the fractionation object, using the GUID
    /// attached to the matching interop interface type. Arms are tried in order, so an object
    /// implementing more than one of these interfaces gets the first match. A null argument matches
    /// none of the type patterns and ends in ArgumentOutOfRangeException. An EER fractionation maps
    /// to the all-frames interface.
    /// </summary>
    public static Guid ToIomInterfaceId(this Rendario.Applications.Common.Omp.Interface.IFractionationType fractionationType)
    {
        return fractionationType switch
        {
            IEquidistantFractionation      => typeof(IEquidistantFractions).GUID,
            IVaridistantFractionation      => typeof(IVaridistantFractions).GUID,
            IEerFractionation              => typeof(IAllFramesAsFractions).GUID,
            _                              => throw new ArgumentOutOfRangeException(nameof(fractionationType), fractionationType, null)
        };
    }
    
    /// <summary>
    /// Creates a new fractionation object on each call, so callers never share an instance.
    /// AllFramesFractionation becomes an EerFractionation, the same pairing that ToIomInterfaceId
    /// uses in the other direction.
    /// </summary>
    public static Rendario.Applications.Common.Omp.Interface.IFractionationType ToOmpFractionationType(this TemApp.OneOmp.Interfaces.FractionationType fractionationType)
    {
        return fractionationType switch
        {
            TemApp.OneOmp.Interfaces.FractionationType.EquidistantFractionation => new EquidistantFractionation(),
            TemApp.OneOmp.Interfaces.FractionationType.VaridistantFractionation => new VaridistantFractionation(),
            TemApp.OneOmp.Interfaces.FractionationType.AllFramesFractionation   => new EerFractionation(),
            _                                       => throw new ArgumentOutOfRangeException(nameof(fractionationType), fractionationType, null)
        };
    }

    /// <summary>
    /// Enum-based overload for callers that hold only the FractionationType value. It gives the
    /// same three interface IDs as the object-based overload.
    /// </summary>
    public static Guid ToIomInterfaceId(this TemApp.OneOmp.Interfaces.FractionationType fractionationType)
    {
        return fractionationType switch
        {
            TemApp.OneOmp.Interfaces.FractionationType.EquidistantFractionation   => typeof(IEquidistantFractions).GUID,
            TemApp.OneOmp.Interfaces.FractionationType.VaridistantFractionation   => typeof(IVaridistantFractions).GUID,
            TemApp.OneOmp.Interfaces.FractionationType.AllFramesFractionation     => typeof(IAllFramesAsFractions).GUID,
            _                                                                     => throw new ArgumentOutOfRangeException(nameof(fractionationType), fractionationType, null)
        };
    }

    /// <summary>
    /// Only time-based exposure settings have an interface ID here. Every other
    /// ExposureSettingsType value throws.
    /// </summary>
    public static Guid ToIomInterfaceId(this TemApp.OneOmp.Interfaces.ExposureSettingsType type)
    {
        return type switch
        {
            TemApp.OneOmp.Interfaces.ExposureSettingsType.TimeBased => typeof(IExposureSettingsTimeBased).GUID,
            _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
        };
    }

    /// <summary>
    /// Maps the three fixed readout areas one to one. ToIomFixedReadoutArea is its exact inverse,
    /// so Full, Half and Quarter round-trip.
    /// </summary>
    public static Rendario.Applications.Common.Omp.Interface.Types.CameraReadoutArea ToOmpCameraReadoutArea(this FixedReadoutArea fixedReadoutArea)
    {
        return fixedReadoutArea switch
        {
            FixedReadoutArea.FixedReadoutAreaFull      => Rendario.Applications.Common.Omp.Interface.Types.CameraReadoutArea.Full,
            FixedReadoutArea.FixedReadoutAreaHalf      => Rendario.Applications.Common.Omp.Interface.Types.CameraReadoutArea.Half,
            FixedReadoutArea.FixedReadoutAreaQuarter   => Rendario.Applications.Common.Omp.Interface.Types.CameraReadoutArea.Quarter,
            _                                          => throw new ArgumentOutOfRangeException(nameof(fixedReadoutArea), fixedReadoutArea, null)
        };
    }

    public static FixedReadoutArea ToIomFixedReadoutArea(this Rendario.Applications.Common.Omp.Interface.Types.CameraReadoutArea cameraReadoutArea)
    {
        return cameraReadoutArea switch
        {
            Rendario.Applications.Common.Omp.Interface.Types.CameraReadoutArea.Full      => FixedReadoutArea.FixedReadoutAreaFull,
            Rendario.Applications.Common.Omp.Interface.Types.CameraReadoutArea.Half      => FixedReadoutArea.FixedReadoutAreaHalf,
            Rendario.Applications.Common.Omp.Interface.Types.CameraReadoutArea.Quarter   => FixedReadoutArea.FixedReadoutAreaQuarter,
            _                                          => throw new ArgumentOutOfRangeException(nameof(cameraReadoutArea), cameraReadoutArea, null)
        };
    }

    /// <summary>
    /// Six formats map one to one, and ToOmpOutputFileFormat is the exact inverse. A value with no
    /// arm throws rather than being passed through.
    /// </summary>
    public static OutputFileFormat ToIomOutputFileFormat(this TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat outputFileFormat)
    {
        return outputFileFormat switch
        {
            TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat.MRC       => OutputFileFormat.OutputFileFormatMRC,
            TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat.MRCPacked => OutputFileFormat.OutputFileFormatMRCPacked,
            TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat.TIFF      => OutputFileFormat.OutputFileFormatTIFF,
            TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat.TIFF_LZW  => OutputFileFormat.OutputFileFormatTIFFLZW,
            TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat.TIFF_EER  => OutputFileFormat.OutputFileFormatTIFFEER,
            TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat.DM4       => OutputFileFormat.OutputFileFormatDM4,
            _                                             => throw new ArgumentOutOfRangeException(nameof(outputFileFormat), outputFileFormat, null)
        };
    }

    /// <summary>
    /// TIFFLZW and TIFFEER map to the underscore-named TIFF_LZW and TIFF_EER. The other four
    /// formats keep their names.
    /// </summary>
    public static TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat ToOmpOutputFileFormat(this OutputFileFormat outputFileFormat)
    {
        return outputFileFormat switch
        {
            OutputFileFormat.OutputFileFormatMRC       => TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat.MRC,
            OutputFileFormat.OutputFileFormatMRCPacked => TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat.MRCPacked,
            OutputFileFormat.OutputFileFormatTIFF      => TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat.TIFF,
            OutputFileFormat.OutputFileFormatTIFFLZW   => TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat.TIFF_LZW,
            OutputFileFormat.OutputFileFormatTIFFEER   => TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat.TIFF_EER,
            OutputFileFormat.OutputFileFormatDM4       => TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat.DM4,
            _                                          => throw new ArgumentOutOfRangeException(nameof(outputFileFormat), outputFileFormat, null)
        };
    }

    /// <summary>
    /// Width goes into the first Resolution argument and height into the second. ToIomSize2dInt
    /// reads them back from X and Y, so the pair round-trips.
    /// </summary>
    public static IResolution ToOmpResolution(this Size2dInt size)
    {
        return new Resolution(size.width, size.height);
    }

    /// <summary>
    /// Builds a rectangle anchored at the origin that covers the whole size. For example, a 4096 by
    /// 4096 size gives (0, 0, 4096, 4096).
    /// </summary>
    public static Rectangle ToRectangle(this Size2dInt size)
    {
        return new Rectangle(0, 0, size.width, size.height);
    }

    /// <summary>
    /// Values are copied without any check, so zero or negative X and Y pass straight through.
    /// </summary>
    public static Size2dInt ToIomSize2dInt(this IResolution resolution)
    {
        return new Size2dInt
        {
            width = resolution.X,
            height = resolution.Y
        };
    }

    /// <summary>
    /// Keeps the server's minimum and maximum exactly as given. Nothing checks that the minimum is
    /// not above the maximum.
    /// </summary>
    public static RangeData<double> ToOmpRangeData(this RangeDouble value)
    {
        return new RangeData<double>(value.minimum, value.maximum);
    }

    /// <summary>
    /// The interop rectangle stores four edges while System.Drawing stores an origin and a size, so
    /// width and height are edge differences. For example, left 10, top 20, right 110 and bottom 70
    /// gives X 10, Y 20, width 100 and height 50.
    /// </summary>
    public static Rectangle ToOmpRectangle(this RectangleInt rectangle)
    {
        return new Rectangle(
            rectangle.left   ,
            rectangle.top    ,
            rectangle.right  - rectangle.left,
            rectangle.bottom - rectangle.top
        );
    }

    /// <summary>
    /// Reverses ToOmpRectangle, since Right is X plus Width and Bottom is Y plus Height. The
    /// earlier example therefore maps back to edges 10, 20, 110 and 70.
    /// </summary>
    public static RectangleInt ToIomRectangleInt(this Rectangle rectangle)
    {
        return new RectangleInt
        {
            left    = rectangle.Left,
            top     = rectangle.Top,
            bottom  = rectangle.Bottom,
            right   = rectangle.Right
        };
    }

    /// <summary>
    /// Five insertion states map one to one. AcquisitionCoreConversions has the same mapping for
    /// the core interop's own insertion enum.
    /// </summary>
    public static DetectorInsertionState ToOmpDetectorInsertionState(this InsertionState insertionState)
    {
        return insertionState switch
        {
            InsertionState.InsertionStateMoving             => DetectorInsertionState.Moving,
            InsertionState.InsertionStateRetracted          => DetectorInsertionState.Retracted,
            InsertionState.InsertionStateInserted           => DetectorInsertionState.Inserted,
            InsertionState.InsertionStateIntermediate       => DetectorInsertionState.Intermediate,
            InsertionState.InsertionStateNotOperational     => DetectorInsertionState.NotOperational,
            _                                               => throw new ArgumentOutOfRangeException(nameof(insertionState), insertionState, null)
        };
    }

    /// <summary>
    /// The server side has only two shutter settings, and they map to PrePostColumn and PostColumn.
    /// </summary>
    public static ShutteringMode ToOmpShutteringMode(this SystemBlankerShutters systemBlankerShutters)
    {
        return systemBlankerShutters switch
        {
            SystemBlankerShutters.PreAndPost     => ShutteringMode.PrePostColumn,
            SystemBlankerShutters.PostOnly       => ShutteringMode.PostColumn,
            _                                     => throw new ArgumentOutOfRangeException(nameof(systemBlankerShutters), systemBlankerShutters, null)
        };
    }

    /// <summary>
    /// This mapping is many-to-one: every mode except PostColumn, including PreColumn, MinimizeCOMA
    /// and Unique, becomes PreAndPost. Converting back through ToOmpShutteringMode therefore yields
    /// PrePostColumn for all of them. Only PostColumn and PrePostColumn survive a round trip.
    /// </summary>
    public static SystemBlankerShutters ToIomSystemBlankerShutters(this ShutteringMode shutteringMode)
    {
        return shutteringMode switch
        {
            ShutteringMode.PreColumn    => SystemBlankerShutters.PreAndPost,
            ShutteringMode.PostColumn   => SystemBlankerShutters.PostOnly,
            ShutteringMode.PrePostColumn=> SystemBlankerShutters.PreAndPost,          
            ShutteringMode.MinimizeCOMA => SystemBlankerShutters.PreAndPost,
            ShutteringMode.Unique       => SystemBlankerShutters.PreAndPost,            
            _                           => throw new ArgumentOutOfRangeException(nameof(shutteringMode), shutteringMode, null)
        };
    }

    /// <summary>
    /// Each of the four detector locations has its own Detector value. Unlike ToOmpCameraLocation,
    /// this mapping accepts the screen location.
    /// </summary>
    public static Detector ToOmpDetector(this DetectorLocation detectorLocation)
    {
        return detectorLocation switch
        {
            DetectorLocation.DetectorLocationTechnoscan   => Detector.Techno1,
            DetectorLocation.DetectorLocationVistascan    => Detector.Techno2,
            DetectorLocation.DetectorLocationEFTEM        => Detector.GIF,
            DetectorLocation.DetectorLocationScreen       => Detector.FEU,
            _                                             => throw new ArgumentOutOfRangeException(nameof(detectorLocation), detectorLocation, null)
        };
    }

    /// <summary>
    /// Only three locations map to a camera location. DetectorLocationScreen has none and throws
    /// ArgumentOutOfRangeException, so a caller that may hold the screen location must check for it
    /// first.
    /// </summary>
    public static CameraLocation ToOmpCameraLocation(this DetectorLocation detectorLocation)
    {
        return detectorLocation switch
        {
            DetectorLocation.DetectorLocationTechnoscan   => CameraLocation.BU,
            DetectorLocation.DetectorLocationVistascan    => CameraLocation.TU,
            DetectorLocation.DetectorLocationEFTEM        => CameraLocation.GIF,
            _                                             => throw new ArgumentOutOfRangeException(nameof(detectorLocation), detectorLocation, null)
        };
    }

    /// <summary>
    /// Collapses the not-operational cause into two camera states, so the specific reason is lost.
    /// No cause means Inserted, and each listed cause means Retracted. A cause outside the list
    /// throws.
    /// </summary>
    public static CameraState ToOmpCameraState(this NotOperationalCause notOperationalCause)
    {
        return notOperationalCause switch
        {
            NotOperationalCause.NotOperationalCauseNone             => CameraState.Inserted,
            NotOperationalCause.NotOperationalCauseNotAvailable     => CameraState.Retracted,
            NotOperationalCause.NotOperationalCauseTimedOut         => CameraState.Retracted,
            NotOperationalCause.NotOperationalCauseNoSource         => CameraState.Retracted,
            NotOperationalCause.NotOperationalCauseNoPower          => CameraState.Retracted,
            NotOperationalCause.NotOperationalCauseNoPressure       => CameraState.Retracted,
            NotOperationalCause.NotOperationalCauseWrongEnergyLadder=> CameraState.Retracted,
            NotOperationalCause.NotOperationalCauseNoMagnification  => CameraState.Retracted,
            NotOperationalCause.NotOperationalCauseBeamTimeout      => CameraState.Retracted,
            NotOperationalCause.NotOperationalCauseVacuumNotSafe    => CameraState.Retracted,            
            NotOperationalCause.NotOperationalCauseThreadTerminated => CameraState.Retracted,
            _                                                       => throw new ArgumentOutOfRangeException(nameof(notOperationalCause), notOperationalCause, null)
        };
    }
    
    /// <summary>
    /// Width goes to the first vector component and height to the second.
    /// </summary>
    public static IVector ToVector(this Size2dDouble size2dDouble)
    {
        return new Vector(size2dDouble.width, size2dDouble.height);
    }

    /// <summary>
    /// Converts frame ranges to the server's form, and a null sequence gives an empty array. Each
    /// start frame is lowered by one while the end frame is copied unchanged. For example, frames 1
    /// to 10 become minimum 0 and maximum 10. The sequence is enumerated once, by ToArray.
    /// </summary>
    public static RangeInt[] ToIomDoseFractions(this IEnumerable<IDoseFractionDefinition> ompDoseFractions)
    {
        return ompDoseFractions == null
            ? Array.Empty<RangeInt>()
            : ompDoseFractions
                .Select(ompFraction => new RangeInt {
                    minimum = ompFraction.StartFrameNumber - 1,
                    maximum = ompFraction.EndFrameNumber})
                .ToArray();
    }
    
    /// <summary>
    /// Inverse of ToIomDoseFractions: it adds one back to each minimum and keeps the maximum, so 0
    /// to 10 becomes frames 1 to 10 again. A null array also gives an empty array. The Cast only
    /// changes the element type to the interface.
    /// </summary>
    public static IDoseFractionDefinition[] ToOmpDoseFractions(this RangeInt[] iomDoseFractions)
    {
        return iomDoseFractions == null
            ? Array.Empty<IDoseFractionDefinition>()
            : iomDoseFractions
                .Select(iomFraction => new DoseFractionDefinition(
                    iomFraction.minimum + 1,
                    iomFraction.maximum))
                .Cast<IDoseFractionDefinition>()
                .ToArray();
    }

    /// <summary>
    /// Copies the three capability fields straight across with no conversion or check.
    /// </summary>
    public static TemApp.OneOmp.Interfaces.CameraCapabilities.DynamicRangeCapabilities ToOmpDynamicRangeCapabilities(this DynamicRangeCapabilities iomDynamicRangeCapabilities)
    {
         return new TemApp.OneOmp.Interfaces.CameraCapabilities.DynamicRangeCapabilities()
         {
             MaximumStepsLow = iomDynamicRangeCapabilities.maximumStepsLow,
             MaximumStepsHigh = iomDynamicRangeCapabilities.maximumStepsHigh,
             SupportsHighDynamicRange = iomDynamicRangeCapabilities.supportsHighDynamicRange
         };
    }

    /// <summary>
    /// Low, Normal and High map one to one. ToIomDynamicRangeOptions is the exact inverse.
    /// </summary>
    public static TemApp.OneOmp.Interfaces.CameraCapabilities.DynamicRangeOptions ToOmpDynamicRangeOptions(this DynamicRangeOptions iomDynamicRangeOptions)
    {
        return iomDynamicRangeOptions switch
        {
            DynamicRangeOptions.DynamicRangeOptionsLow => TemApp.OneOmp.Interfaces.CameraCapabilities.DynamicRangeOptions.Low,
            DynamicRangeOptions.DynamicRangeOptionsNormal => TemApp.OneOmp.Interfaces.CameraCapabilities.DynamicRangeOptions.Normal,
            DynamicRangeOptions.DynamicRangeOptionsHigh => TemApp.OneOmp.Interfaces.CameraCapabilities.DynamicRangeOptions.High,
            _ => throw new ArgumentOutOfRangeException(nameof(iomDynamicRangeOptions), iomDynamicRangeOptions, null)
        };
    }

    public static DynamicRangeOptions ToIomDynamicRangeOptions(this TemApp.OneOmp.Interfaces.CameraCapabilities.DynamicRangeOptions dynamicRangeOptions)
    {
        return dynamicRangeOptions switch
        {
            TemApp.OneOmp.Interfaces.CameraCapabilities.DynamicRangeOptions.Low => DynamicRangeOptions.DynamicRangeOptionsLow,
            TemApp.OneOmp.Interfaces.CameraCapabilities.DynamicRangeOptions.Normal => DynamicRangeOptions.DynamicRangeOptionsNormal,
            TemApp.OneOmp.Interfaces.CameraCapabilities.DynamicRangeOptions.High => DynamicRangeOptions.DynamicRangeOptionsHigh,
            _ => throw new ArgumentOutOfRangeException(nameof(dynamicRangeOptions), dynamicRangeOptions, null)
        };
    }

    /// <summary>
    /// Unlike most enum mappings here, an unmatched value does not throw but becomes Unknown. A
    /// mechanism this code does not list still converts.
    /// </summary>
    public static ProtectionMechanism ToOmpProtectionMechanism(this Iom4AcquisitionRCW.ProtectionMechanism iomProtectionMechanism)
    {
        return iomProtectionMechanism switch
        {
            Iom4AcquisitionRCW.ProtectionMechanism.ProtectionMechanismSystemStateCheck => ProtectionMechanism.SystemStateCheck,
            Iom4AcquisitionRCW.ProtectionMechanism.ProtectionMechanismOverdoseDetection => ProtectionMechanism.OverdoseDetection,
            Iom4AcquisitionRCW.ProtectionMechanism.ProtectionMechanismDosePrediction    => ProtectionMechanism.DosePrediction,
            Iom4AcquisitionRCW.ProtectionMechanism.ProtectionMechanismCollisionPrevention => ProtectionMechanism.CollisionPrevention,
            _ => ProtectionMechanism.Unknown
        };
    }

    /// <summary>
    /// Unmatched causes become Unknown. Two names differ between the sides: DeviceIsNotSafe becomes
    /// DeviceSafetyFailure, and DangerOfCollision becomes DeviceCollision.
    /// </summary>
    public static ProtectionCause ToOmpProtectionCause(this Iom4AcquisitionRCW.ProtectionCause iomProtectionCause)
    {
        return iomProtectionCause switch
        {
            Iom4AcquisitionRCW.ProtectionCause.ProtectionCauseNone => ProtectionCause.None,
            Iom4AcquisitionRCW.ProtectionCause.ProtectionCauseUnsupportedOpticalSettings => ProtectionCause.UnsupportedOpticalSettings,
            Iom4AcquisitionRCW.ProtectionCause.ProtectionCauseUnsupportedEnergyFilterSettings => ProtectionCause.UnsupportedEnergyFilterSettings,
            Iom4AcquisitionRCW.ProtectionCause.ProtectionCauseUnsupportedSourceSettings => ProtectionCause.UnsupportedSourceSettings,
            Iom4AcquisitionRCW.ProtectionCause.ProtectionCauseDeviceIsNotSafe => ProtectionCause.DeviceSafetyFailure,
            Iom4AcquisitionRCW.ProtectionCause.ProtectionCauseTooHighDose => ProtectionCause.TooHighDose,
            Iom4AcquisitionRCW.ProtectionCause.ProtectionCauseDangerOfCollision => ProtectionCause.DeviceCollision,
            _ => ProtectionCause.Unknown
        };
    }

    /// <summary>
    /// Uses the same fallback as the other protection mappings, so any effect without an arm
    /// becomes Unknown rather than throwing.
    /// </summary>
    public static ProtectionEffect ToOmpProtectionEffect(this Iom4AcquisitionRCW.ProtectionEffect iomProtectionEffect)
    {
        return iomProtectionEffect switch
        {
            Iom4AcquisitionRCW.ProtectionEffect.ProtectionEffectNone => ProtectionEffect.None,
            Iom4AcquisitionRCW.ProtectionEffect.ProtectionEffectForcedBlank => ProtectionEffect.ForcedBlank,
            Iom4AcquisitionRCW.ProtectionEffect.ProtectionEffectCloseColumnValves => ProtectionEffect.CloseColumnValves,
            Iom4AcquisitionRCW.ProtectionEffect.ProtectionEffectDeviceRetract => ProtectionEffect.DeviceRetract,
            Iom4AcquisitionRCW.ProtectionEffect.ProtectionEffectOperationFailed => ProtectionEffect.OperationFailed,
            _ => ProtectionEffect.Unknown
        };
    }
    
}
