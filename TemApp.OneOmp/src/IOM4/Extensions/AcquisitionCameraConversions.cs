/*
 * Converts values between the IomAcquisitionCameraRCW COM interop types and the Rendario OMP
 * interface types, in both directions, as extension methods. Most members are enum switches that
 * map one value to one value and throw ArgumentOutOfRangeException for anything they do not list.
 * Some mappings lose information: several IOM image file formats collapse into one OMP format, and
 * ToCompressionEnabled reads back the compression flag that ToOmpImageStorageParameters drops. The
 * fractionation and storage-parameter conversions build or read COM objects. In the ToOmp
 * direction the caller chooses whether the source COM instance is released. In the ToIom direction
 * the new COM object is returned wrapped through ToDisposableCOMInstance. Frame ranges are
 * one-based at their start on the OMP side and zero-based on the IOM side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using IomAcquisitionCameraRCW;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Extensions;
using Rendario.Common.gen;
using Rendario.SharedObjects;
using TemApp.Core.Utilities.Interfaces;

namespace TemApp.OneOmp.IOM4.Extensions
{
    /// <summary>
    /// Holds only static extension methods and no fields, so the methods keep no state between
    /// calls and can be called in any order; ToIomFractionationType depends on the
    /// ApplyFractionationTypeToIOM overloads at the bottom.
    /// </summary>
    public static class AcquisitionCameraConversions
    {
        /// <summary>
        /// Maps all four listed camera locations one to one, including the entry lens; any other
        /// value throws ArgumentOutOfRangeException carrying the offending value.
        /// </summary>
        public static Rendario.Applications.Common.Omp.Interface.Detector ToOmpDetector(this enCameraLocation location)
        {
            switch (location)
            {
                case enCameraLocation.enCameraLocation_BottomMount: { return Detector.BottomMountCamera; }
                case enCameraLocation.enCameraLocation_TopMount: { return Detector.TopMountCamera; }
                case enCameraLocation.enCameraLocation_DirectDetector: { return Detector.DirectDetector; }
                case enCameraLocation.enCameraLocation_EntryLens: { return Detector.EntryLensCamera; }
                default: { throw new ArgumentOutOfRangeException(nameof(location), location, null); }
            }
        }

        /// <summary>
        /// Covers only three locations: an entry-lens location falls into the default branch and
        /// throws here, even though ToOmpDetector accepts it, so the two methods cannot be used
        /// interchangeably for every camera.
        /// </summary>
        public static Rendario.SharedObjects.CameraLocation ToOmpCameraLocation(this enCameraLocation location)
        {
            switch (location)
            {
                case enCameraLocation.enCameraLocation_BottomMount: { return CameraLocation.INTERNAL; }
                case enCameraLocation.enCameraLocation_TopMount: { return CameraLocation.EXTERNAL_PORT; }
                case enCameraLocation.enCameraLocation_DirectDetector: { return CameraLocation.DIRECT_DETECTOR; }
                default: { throw new ArgumentOutOfRangeException(nameof(location), location, null); }
            }
        }

        /// <summary>
        /// The four ordinary shuttering modes map directly and are the exact inverse of
        /// ToOmpShutteringMode below.
        /// </summary>
        public static CameraShutter ToIomCameraShutter(this ShutteringMode shutteringMode)
        {
            switch (shutteringMode)
            {
                case Rendario.Applications.Common.Omp.Interface.ShutteringMode.FastOnly:
                {
                    return CameraShutter.enCameraShutter_Fast;
                }

                case Rendario.Applications.Common.Omp.Interface.ShutteringMode.SlowOnly:
                {
                    return CameraShutter.enCameraShutter_Slow;
                }

                case
                    Rendario.Applications.Common.Omp.Interface.ShutteringMode.FastIfAvailable:
                {
                    return CameraShutter.enCameraShutter_FastIfAvailable;
                }

                case Rendario.Applications.Common.Omp.Interface.ShutteringMode.Normal:
                {
                    return CameraShutter.enCameraShutter_Normal;
                }

                // The two pre-exposure modes throw ArgumentException with a message rather than
                // ArgumentOutOfRangeException; because the latter derives from ArgumentException,
                // a catch of ArgumentException handles both kinds of rejection.
                case
                    Rendario.Applications.Common.Omp.Interface.ShutteringMode.PreExposure:
                {
                    throw new ArgumentException("PreExposure functionality is not supported by Win7 cameras");
                }

                case
                    Rendario.Applications.Common.Omp.Interface.ShutteringMode.PreExposureWithPauseDuringReadout:
                {
                    throw new ArgumentException(
                        "PreExposureWithPause functionality is not supported by Win7 cameras");
                }

                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(shutteringMode), shutteringMode, null);
                }
            }
        }

        /// <summary>
        /// Maps the four IOM acquisition modes to their OMP counterparts; together with
        /// ToIomCameraAcquisitionMode it round-trips each of the four values unchanged.
        /// </summary>
        public static Rendario.Applications.Common.Omp.Interface.Types.CameraAcquisitionMode ToOmpCameraAcquisitionMode(
            this IomAcquisitionCameraRCW.CameraAcquisitionMode cameraAcquisitionMode)
        {
            switch (cameraAcquisitionMode)
            {
                case IomAcquisitionCameraRCW.CameraAcquisitionMode.CameraAcquisitionMode_Single:
                    return Rendario.Applications.Common.Omp.Interface.Types.CameraAcquisitionMode.SingleAcquisition;

                case IomAcquisitionCameraRCW.CameraAcquisitionMode.CameraAcquisitionMode_Continuous:
                    return Rendario.Applications.Common.Omp.Interface.Types.CameraAcquisitionMode.ContinuousAcquisition;

                case IomAcquisitionCameraRCW.CameraAcquisitionMode.enCameraAcquisitionMode_RawCcdMode:
                {
                    return Rendario.Applications.Common.Omp.Interface.Types.CameraAcquisitionMode.RawCcdMode;
                }

                case IomAcquisitionCameraRCW.CameraAcquisitionMode.enCameraAcquisitionMode_ElectronCountingMode:
                {
                    return Rendario.Applications.Common.Omp.Interface.Types.CameraAcquisitionMode.ElectronCountingMode;
                }

                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(cameraAcquisitionMode), cameraAcquisitionMode, null);
                }
            }
        }

        /// <summary>
        /// Inverse of ToOmpCameraAcquisitionMode; an OMP mode without an IOM counterpart reaches
        /// the default branch and throws.
        /// </summary>
        public static IomAcquisitionCameraRCW.CameraAcquisitionMode ToIomCameraAcquisitionMode(
            this Rendario.Applications.Common.Omp.Interface.Types.CameraAcquisitionMode cameraAcquisitionMode)
        {
            switch (cameraAcquisitionMode)
            {
                case Rendario.Applications.Common.Omp.Interface.Types.CameraAcquisitionMode.SingleAcquisition:
                    return IomAcquisitionCameraRCW.CameraAcquisitionMode.CameraAcquisitionMode_Single;

                case Rendario.Applications.Common.Omp.Interface.Types.CameraAcquisitionMode.ContinuousAcquisition:
                    return IomAcquisitionCameraRCW.CameraAcquisitionMode.CameraAcquisitionMode_Continuous;

                case Rendario.Applications.Common.Omp.Interface.Types.CameraAcquisitionMode.RawCcdMode:
                {
                    return IomAcquisitionCameraRCW.CameraAcquisitionMode.enCameraAcquisitionMode_RawCcdMode;
                }

                case Rendario.Applications.Common.Omp.Interface.Types.CameraAcquisitionMode.ElectronCountingMode:
                {
                    return IomAcquisitionCameraRCW.CameraAcquisitionMode.enCameraAcquisitionMode_ElectronCountingMode;
                }

                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(cameraAcquisitionMode), cameraAcquisitionMode, null);
                }
            }
        }

        /// <summary>
        /// Maps the three correction levels (none, dark, dark plus gain) one to one;
        /// ToIomCorrectionMode is its exact inverse.
        /// </summary>
        public static Rendario.Applications.Common.Omp.Interface.CorrectionMode ToOmpCorrectionMode(
            this CameraCorrectionMode correctionMode)
        {
            switch (correctionMode)
            {
                case CameraCorrectionMode.enCameraCorrectionMode_NoCorrection:
                {
                    return Rendario.Applications.Common.Omp.Interface.CorrectionMode.None;
                }

                case CameraCorrectionMode.enCameraCorrectionMode_Dark:
                {
                    return Rendario.Applications.Common.Omp.Interface.CorrectionMode.Dark;
                }

                case CameraCorrectionMode.enCameraCorrectionMode_DarkGain:
                {
                    return Rendario.Applications.Common.Omp.Interface.CorrectionMode.DarkGain;
                }

                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(correctionMode), correctionMode, null);
                }
            }
        }

        /// <summary>
        /// Inverse of ToOmpCorrectionMode over the same three values; any other value throws.
        /// </summary>
        public static CameraCorrectionMode ToIomCorrectionMode(
            this Rendario.Applications.Common.Omp.Interface.CorrectionMode correctionMode)
        {
            switch (correctionMode)
            {
                case Rendario.Applications.Common.Omp.Interface.CorrectionMode.None:
                {
                    return CameraCorrectionMode.enCameraCorrectionMode_NoCorrection;
                }

                case Rendario.Applications.Common.Omp.Interface.CorrectionMode.Dark:
                {
                    return CameraCorrectionMode.enCameraCorrectionMode_Dark;
                }

                case Rendario.Applications.Common.Omp.Interface.CorrectionMode.DarkGain:
                {
                    return CameraCorrectionMode.enCameraCorrectionMode_DarkGain;
                }

                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(correctionMode), correctionMode, null);
                }
            }
        }

        /// <summary>
        /// Only the four modes the camera enum can express are produced, so an IOM shutter value
        /// never turns into either pre-exposure mode.
        /// </summary>
        public static Rendario.Applications.Common.Omp.Interface.ShutteringMode ToOmpShutteringMode(
            this CameraShutter cameraShutter)
        {
            switch (cameraShutter)
            {
                case CameraShutter.enCameraShutter_Slow:
                {
                    return Rendario.Applications.Common.Omp.Interface.ShutteringMode.SlowOnly;
                }

                case CameraShutter.enCameraShutter_Fast:
                {
                    return Rendario.Applications.Common.Omp.Interface.ShutteringMode.FastOnly;
                }

                case CameraShutter.enCameraShutter_FastIfAvailable:
                {
                    return Rendario.Applications.Common.Omp.Interface.ShutteringMode.FastIfAvailable;
                }

                case CameraShutter.enCameraShutter_Normal:
                {
                    return Rendario.Applications.Common.Omp.Interface.ShutteringMode.Normal;
                }

                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(cameraShutter), cameraShutter, null);
                }
            }
        }

        /// <summary>
        /// This mapping loses information: RawBinary and TiffStacked both become TiffStacked, and
        /// TiffIndividual with or without compression both become TiffIndividual, so converting
        /// back needs the extra flags taken by ToIomImageFileFormat.
        /// </summary>
        public static Rendario.Applications.Common.Types.ImageFileFormat ToOmpImageFormat(this IomAcquisitionCameraRCW.ImageFileFormat imageFileFormat)
        {
            switch (imageFileFormat)
            {
                case IomAcquisitionCameraRCW.ImageFileFormat.enImageFileFormat_MRC:
                {
                    return Rendario.Applications.Common.Types.ImageFileFormat.MRC;
                }
                // Raw binary is reported as stacked TIFF, which is also what ToIomImageFileFormat
                // turns back into RawBinary when stacked is false.
                case IomAcquisitionCameraRCW.ImageFileFormat.enImageFileFormat_RawBinary:
                case IomAcquisitionCameraRCW.ImageFileFormat.enImageFileFormat_TiffStacked:
                {
                    return Rendario.Applications.Common.Types.ImageFileFormat.TiffStacked;
                }
                case IomAcquisitionCameraRCW.ImageFileFormat.enImageFileFormat_TiffIndividual:
                case IomAcquisitionCameraRCW.ImageFileFormat.enImageFileFormat_TiffIndividualWithCompression:
                {
                    return Rendario.Applications.Common.Types.ImageFileFormat.TiffIndividual;
                }
                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(imageFileFormat), imageFileFormat, null);
                }
            }
        }

        /// <summary>
        /// Each flag is consulted only for its own format: stacked matters only for TiffStacked,
        /// compression only for TiffIndividual, and MRC ignores both. Example: TiffStacked with
        /// stacked false gives RawBinary, which ToOmpImageFormat maps back to TiffStacked.
        /// </summary>
        public static IomAcquisitionCameraRCW.ImageFileFormat ToIomImageFileFormat(this Rendario.Applications.Common.Types.ImageFileFormat imageFileFormat,
            bool stacked, bool compression)
        {
            var b = imageFileFormat;
            switch (b)
            {
                case Rendario.Applications.Common.Types.ImageFileFormat.MRC:
                {
                    return IomAcquisitionCameraRCW.ImageFileFormat.enImageFileFormat_MRC;
                }
                case Rendario.Applications.Common.Types.ImageFileFormat.TiffStacked:
                {
                    if (stacked)
                    {
                        return IomAcquisitionCameraRCW.ImageFileFormat.enImageFileFormat_TiffStacked;
                    }

                    return IomAcquisitionCameraRCW.ImageFileFormat.enImageFileFormat_RawBinary;
                }
                case Rendario.Applications.Common.Types.ImageFileFormat.TiffIndividual:
                {
                    if (compression)
                    {
                        return IomAcquisitionCameraRCW.ImageFileFormat.enImageFileFormat_TiffIndividualWithCompression;
                    }

                    return IomAcquisitionCameraRCW.ImageFileFormat.enImageFileFormat_TiffIndividual;
                }
                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(imageFileFormat), imageFileFormat, null);
                }
            }
        }

        /// <summary>
        /// Returns null for a null source without touching it. Otherwise it builds a new OMP object
        /// from the source's concrete interface and, when releaseSource is true, releases the
        /// source only after all values have been read from it.
        /// </summary>
        public static Rendario.Applications.Common.Omp.Interface.IFractionationType ToOmpFractionationType(
            this IomAcquisitionCameraRCW.IFractionationType fractionationType, bool releaseSource = true)
        {
            if (fractionationType == null)
            {
                return null;
            }

            Rendario.Applications.Common.Omp.Interface.IFractionationType res;
            // Type patterns are tested in order, so a COM object that implemented more than one
            // fractionation interface would be treated as the first one that matches.
            switch (fractionationType)
            {
                case IomAcquisitionCameraRCW.IEquidistantFractionation eqd1:
                {
                    var fractionation = new Rendario.Applications.Common.Omp.Interface.EquidistantFractionation();
                    // Only the fraction count is carried over; the new OMP object is filled
                    // through its setter rather than an initializer.
                    fractionation.SetNumberOfFractions(eqd1.NumberOfFractions);
                    res = fractionation;
                    break;
                }

                case IomAcquisitionCameraRCW.IVaridistantFractionation vrd1:
                {
                    var items = new List<IDoseFractionDefinition>();
                    // The explicit RangeInt type in the foreach casts each element, so an element
                    // of any other type would throw InvalidCastException.
                    foreach (RangeInt range in vrd1.Fractions)
                    {
                        // IOM ranges start at zero while OMP definitions start at one, so only the
                        // start is shifted. Example: begin 0, end 10 becomes
                        // DoseFractionDefinition(1, 10); ApplyFractionationTypeToIOM undoes this
                        // by subtracting 1 from the start.
                        items.Add(new DoseFractionDefinition(range.begin + 1, range.end));
                    }

                    res = new Rendario.Applications.Common.Omp.Interface.VaridistantFractionation()
                    {
                        DoseFractions = items
                    };
                    break;
                }

                // EER fractionation carries no settings that are read, so only a fresh OMP EER
                // object is created.
                case IomAcquisitionCameraRCW.IEerFractionation _:
                {
                    res = new Rendario.Applications.Common.Omp.Interface.EerFractionation();
                    break;
                }

                default:
                {
                    // An unrecognised type throws here, before the release step below, so the
                    // source is left unreleased in that case.
                    throw new ArgumentOutOfRangeException(nameof(fractionationType), fractionationType, null);
                }
            }

            // The release has to come after the switch, because every branch above still reads
            // properties from the source COM object.
            if (releaseSource)
            {
                fractionationType.ReleaseCOMInstance();
            }

            return res;
        }

        /// <summary>
        /// Returns null when the input is null or not Enabled, so callers get no COM object at all
        /// for disabled fractionation and must allow for a null result.
        /// </summary>
        public static IDisposable<IomAcquisitionCameraRCW.IFractionationType> ToIomFractionationType(
            this Rendario.Applications.Common.Omp.Interface.IFractionationType fractionationType)
        {
            if (fractionationType == null || !fractionationType.Enabled)
            {
                return null;
            }

            IomAcquisitionCameraRCW.IFractionationType res;
            switch (fractionationType)
            {
                case Rendario.Applications.Common.Omp.Interface.IEquidistantFractionation eqd:
                {
                    // A new COM object is created for each call, and the overload chosen for
                    // ApplyFractionationTypeToIOM follows from the static type of this variable,
                    // which here resolves to the equidistant overload.
                    var fractionation = new EquidistantFractionationClass();
                    ApplyFractionationTypeToIOM(fractionation, eqd);
                    res = fractionation;
                    break;
                }

                case Rendario.Applications.Common.Omp.Interface.IVaridistantFractionation vrd:
                {
                    // Starts from a freshly created object, so the appending done by
                    // ApplyFractionationTypeToIOM cannot add ranges on top of earlier ones.
                    var fractionation = new VaridistantFractionationClass();
                    ApplyFractionationTypeToIOM(fractionation, vrd);

                    res = fractionation;
                    break;
                }

                case Rendario.Applications.Common.Omp.Interface.IEerFractionation _:
                {
                    // EER needs no settings copied, so the empty COM class instance is the result.
                    res = new EerFractionationClass();
                    break;
                }

                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(fractionationType), fractionationType, null);
                }
            }

            // The identity selector wraps the created COM object itself in the disposable returned
            // to the caller.
            return res.ToDisposableCOMInstance(x => x);
        }

        /// <summary>
        /// Returns null for a null source. The four properties are read inside the callback given
        /// to ReleaseCOMInstance, and releaseSource decides whether the source is released; either
        /// nested format conversion can throw for an unmapped value.
        /// </summary>
        public static Rendario.Applications.Common.Omp.Interface.IImageStorageParameters ToOmpImageStorageParameters(
            this IomAcquisitionCameraRCW.IGardatraDoseFractionsStorageParameters gardatraDoseFractionsStorageParameters, bool releaseSource = true)
        {
            if (gardatraDoseFractionsStorageParameters == null)
            {
                return null;
            }

            return gardatraDoseFractionsStorageParameters.ReleaseCOMInstance(source => new ImageStorageParameters(
                    source.Path,
                    source.FileNamePrefix,
                    source.FileFormat.ToOmpImageFormat(),
                    source.DataFormat.ToOmpDoseFractionOutputFormat()),
                releaseSource);
        }

        /// <summary>
        /// Recovers the compression choice that ToOmpImageFormat drops: the result is true only
        /// when the stored file format is TiffIndividualWithCompression, and a null source gives
        /// false.
        /// </summary>
        public static bool ToCompressionEnabled(
            this IomAcquisitionCameraRCW.IGardatraDoseFractionsStorageParameters gardatraDoseFractionsStorageParameters, bool releaseSource = true)
        {
            if (gardatraDoseFractionsStorageParameters == null)
            {
                return false;
            }

            return gardatraDoseFractionsStorageParameters.ReleaseCOMInstance(source => 
                    source.FileFormat == IomAcquisitionCameraRCW.ImageFileFormat.enImageFileFormat_TiffIndividualWithCompression, releaseSource);
        }

        /// <summary>
        /// Builds a new COM storage-parameters object from the OMP settings and returns it through
        /// ToDisposableCOMInstance. The source path is joined under rootStoragePath; with
        /// Path.Combine, a rooted source path replaces the root entirely.
        /// </summary>
        public static IDisposable<IomAcquisitionCameraRCW.GardatraDoseFractionsStorageParameters>
            ToIomGardatraDoseFractionsStorageParameters(this Rendario.Applications.Common.Omp.Interface.IImageStorageParameters imageStorageParameters,
        string rootStoragePath)
        {
            // The flags passed to ToIomImageFileFormat fix two outcomes: stacked is always true,
            // so TiffStacked is never written as RawBinary here; compression is true exactly for
            // TiffIndividual, so individual TIFFs are always requested compressed. Reference
            // images are saved (1) for every output format except Disabled (0).
            return imageStorageParameters.ToDisposableCOMInstance<Rendario.Applications.Common.Omp.Interface.IImageStorageParameters, IomAcquisitionCameraRCW.GardatraDoseFractionsStorageParameters>(source => new GardatraDoseFractionsStorageParametersClass()
            {
                Path = System.IO.Path.Combine(rootStoragePath, source.Path),
                FileNamePrefix = source.FileNamePrefix,
                FileFormat = source.FileFormat.ToIomImageFileFormat(true, source.FileFormat == Rendario.Applications.Common.Types.ImageFileFormat.TiffIndividual),
                DataFormat = source.DoseFractionationOutputFormat.ToIomGardatraDoseFractionsDataFormat(),
                SaveReferenceImages = source.DoseFractionationOutputFormat != DoseFractionationOutputFormat.Disabled ? (uint)1 : (uint)0
            });
        }

        /// <summary>
        /// Disabled maps to a drift-corrected integrated image rather than to no output;
        /// ToOmpDoseFractionOutputFormat maps it back to Disabled, so all three values round-trip.
        /// </summary>
        public static IomAcquisitionCameraRCW.GardatraDoseFractionsDataFormat
            ToIomGardatraDoseFractionsDataFormat(this DoseFractionationOutputFormat doseFractionationOutputFormat)
        {
            switch (doseFractionationOutputFormat)
            {
                case DoseFractionationOutputFormat.Movie:
                {
                    return IomAcquisitionCameraRCW.GardatraDoseFractionsDataFormat
                        .enGardatraDoseFractionsDataFormat_MovieOnly;
                }
                case DoseFractionationOutputFormat.MovieAndIntegratedRaw:
                {
                    return IomAcquisitionCameraRCW.GardatraDoseFractionsDataFormat
                        .enGardatraDoseFractionsDataFormat_MovieAndIntegratedImage;
                }
                case DoseFractionationOutputFormat.Disabled:
                {
                    return IomAcquisitionCameraRCW.GardatraDoseFractionsDataFormat
                        .enGardatraDoseFractionsDataFormat_DriftCorrectedIntegratedImageOnly;
                }
                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(doseFractionationOutputFormat), doseFractionationOutputFormat, null);
                }
            }
        }

        /// <summary>
        /// Inverse of ToIomGardatraDoseFractionsDataFormat over the same three values; any other
        /// data format throws.
        /// </summary>
        public static Rendario.Applications.Common.Omp.Interface.DoseFractionationOutputFormat
            ToOmpDoseFractionOutputFormat(
                this IomAcquisitionCameraRCW.GardatraDoseFractionsDataFormat gardatraDoseFractionsDataFormat)
        {
            switch (gardatraDoseFractionsDataFormat)
            {
                case IomAcquisitionCameraRCW.GardatraDoseFractionsDataFormat.enGardatraDoseFractionsDataFormat_DriftCorrectedIntegratedImageOnly:
                {
                    return Rendario.Applications.Common.Omp.Interface.DoseFractionationOutputFormat.Disabled;
                }
                case IomAcquisitionCameraRCW.GardatraDoseFractionsDataFormat.enGardatraDoseFractionsDataFormat_MovieAndIntegratedImage:
                {
                    return Rendario.Applications.Common.Omp.Interface.DoseFractionationOutputFormat.MovieAndIntegratedRaw;
                }
                case IomAcquisitionCameraRCW.GardatraDoseFractionsDataFormat.enGardatraDoseFractionsDataFormat_MovieOnly:
                {
                    return Rendario.Applications.Common.Omp.Interface.DoseFractionationOutputFormat.Movie;
                }
                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(gardatraDoseFractionsDataFormat), gardatraDoseFractionsDataFormat, null);
                }
            }
        }

        /// <summary>
        /// Returns null for null input; otherwise it copies the four acquire and store flags into a
        /// new OMP object. Unlike the other ToOmp conversions, it makes no ReleaseCOMInstance call
        /// on the source.
        /// </summary>
        public static Rendario.Applications.Common.Omp.Interface.Interface.IReferenceImageSettings
            ToOmpReferenceImageSettings(this IomAcquisitionCameraRCW.IReferenceImageSettings referenceImageSettings)
        {
            if (referenceImageSettings == null)
            {
                return null;
            }

            return new Rendario.Applications.Common.Omp.Interface.Types.ReferenceImageSettings()
            {
                AcquireDarkReferenceImage = referenceImageSettings.AcquireDarkReferenceImage,
                AcquireGainReferenceImage = referenceImageSettings.AcquireGainReferenceImage,
                StoreDarkReferenceImage = referenceImageSettings.StoreDarkReferenceImage,
                StoreGainReferenceImage = referenceImageSettings.StoreGainReferenceImage
            };
        }

        /// <summary>
        /// Returns null for null input; otherwise it creates a new COM ReferenceImageSettingsClass
        /// for each call, copying the same four flags as ToOmpReferenceImageSettings.
        /// </summary>
        public static IomAcquisitionCameraRCW.ReferenceImageSettings ToIomReferenceImageSettings(
            this Rendario.Applications.Common.Omp.Interface.Interface.IReferenceImageSettings referenceImageSettings)
        {
            if (referenceImageSettings == null)
            {
                return null;
            }

            return new ReferenceImageSettingsClass()
            {
                AcquireDarkReferenceImage = referenceImageSettings.AcquireDarkReferenceImage,
                AcquireGainReferenceImage = referenceImageSettings.AcquireGainReferenceImage,
                StoreDarkReferenceImage = referenceImageSettings.StoreDarkReferenceImage,
                StoreGainReferenceImage = referenceImageSettings.StoreGainReferenceImage
            };
        }

        /// <summary>
        /// Maps the four protector states one to one; there is no reverse conversion here, and any
        /// other state throws.
        /// </summary>
        public static CmosProtectorState ToOmpCmosProtectorState(
            this IomAcquisitionCameraRCW.enCmosProtectorState cmosProtectorState)
        {
            switch (cmosProtectorState)
            {
                case IomAcquisitionCameraRCW.enCmosProtectorState.enCmosProtectorState_Closed:
                {
                    return CmosProtectorState.Closed;
                }

                case IomAcquisitionCameraRCW.enCmosProtectorState.enCmosProtectorState_Diagnostics:
                {
                    return CmosProtectorState.Diagnostics;
                }

                case IomAcquisitionCameraRCW.enCmosProtectorState.enCmosProtectorState_Moving:
                {
                    return CmosProtectorState.Moving;
                }

                case IomAcquisitionCameraRCW.enCmosProtectorState.enCmosProtectorState_Opened:
                {
                    return CmosProtectorState.Opened;
                }

                default:
                {
                    throw new ArgumentOutOfRangeException(nameof(cmosProtectorState), cmosProtectorState, null);
                }
            }
        }

        /// <summary>
        /// Appends to whatever ranges the target already holds without clearing them, so applying
        /// it twice to the same object duplicates every range. Example: a definition from frame 1
        /// to frame 10 is added as begin 0, end 10. ToList snapshots the definitions before the
        /// loop starts, and a null DoseFractions makes ToList throw ArgumentNullException.
        /// </summary>
        public static void ApplyFractionationTypeToIOM(this IomAcquisitionCameraRCW.IVaridistantFractionation iomVaridistantFractionation, Rendario.Applications.Common.Omp.Interface.IVaridistantFractionation varidistantFractionation)
        {
            var items = varidistantFractionation.DoseFractions.ToList();
            foreach (var item in items)
            {
                iomVaridistantFractionation.Fractions.Add(new RangeIntClass()
                {
                    begin = item.StartFrameNumber - 1,
                    end = item.EndFrameNumber
                });
            }
        }

        /// <summary>
        /// Only the fraction count is copied; no range data exists for equidistant fractionation.
        /// </summary>
        public static void ApplyFractionationTypeToIOM(this IomAcquisitionCameraRCW.IEquidistantFractionation iomEquidistantFractionation, Rendario.Applications.Common.Omp.Interface.IEquidistantFractionation equidistantFractionation)
        {
            iomEquidistantFractionation.NumberOfFractions = equidistantFractionation.NumberOfFractions;
        }
    }

}
