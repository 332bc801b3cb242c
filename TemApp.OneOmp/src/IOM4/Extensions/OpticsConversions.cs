/*
 * Translates optics and column-state values between the IomOpt enumerations and COM interfaces and
 * the OMP and shared enumerations and types. Almost all of it is extension methods whose switch
 * statements map values case by case and throw ArgumentOutOfRangeException, with the parameter
 * name and value, for any case they do not list. Some mappings combine or split values. On the
 * IomOpt side, illumination is a main mode plus a free sub-mode and a probe sub-mode, so several
 * methods take those together or return them as a tuple. The OMP optical mode is derived from
 * objective mode and projector mode. ToColumnMode reads a whole IomOpt column-mode object into a
 * new ColumnMode, and UpdateIomColumnMode writes values back onto an existing one. The class is
 * static and keeps no state between calls.
 */
namespace TemApp.OneOmp.IOM4.Extensions
{
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Types;
    using Rendario.SharedObjects;
    using System;
    using System.Collections.Generic;
    using TemApp.Core.Utilities.Extensions;
    using TemApp.OneOmp.Generic.Pillar;
    using IlluminationMode = Rendario.SharedObjects.IlluminationMode;
    using IomOpt = IomOpticsRCW;

    /// <summary>
    ///     Conversions regarding the Optics or Columnstate.
    /// </summary>
    public static class OpticsConversions
    {
        #region Converters

        #region ColumnOperatingMode

        /// <summary>
        /// Convert IOM ColumnOperatingMode to OMP InstrumentMode enum.
        /// </summary>
        /// <param name="columnOperatingMode"></param>
        /// <returns></returns>
        public static InstrumentMode ToOmpInstrumentMode(this IomOpt.enColumnOperatingMode columnOperatingMode)
        {
            // Only imaging and diffraction are mapped: imaging becomes Tem and diffraction becomes
            // Stem. The analytical operating mode, which ToOmpColumnOperationMode accepts, falls
            // to the default branch and throws.
            switch (columnOperatingMode)
            {
                case IomOpt.enColumnOperatingMode.eColModeImaging:
                    return InstrumentMode.Tem;
                case IomOpt.enColumnOperatingMode.eColModeDiffraction:
                    return InstrumentMode.Stem;
                default:
                    // Any other value, including enColumnOperatingModeAnalytical, throws with the
                    // parameter name and the offending value attached.
                    throw new ArgumentOutOfRangeException(nameof(columnOperatingMode), columnOperatingMode, null); ;
            }
        }

        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="columnOperatingMode"></param>
        /// <returns></returns>
        public static ColumnOperatingMode ToOmpColumnOperationMode(this IomOpt.enColumnOperatingMode columnOperatingMode)
        {
            // One-to-one mapping of three cases. ToIomColumnOperationMode is its exact inverse, so
            // a round trip through both returns the starting value for each of the three.
            switch (columnOperatingMode)
            {
                case IomOpt.enColumnOperatingMode.eColModeImaging:
                    return ColumnOperatingMode.ImagingMode;
                case IomOpt.enColumnOperatingMode.eColModeDiffraction:
                    return ColumnOperatingMode.DiffractionMode;
                case IomOpt.enColumnOperatingMode.enColumnOperatingModeAnalytical:
                    return ColumnOperatingMode.ColumnOperatingModeAnalytical;
                default:
                    // Any IomOpt value beyond the three listed throws, so ToColumnMode fails for a
                    // column mode that reports such a value.
                    throw new ArgumentOutOfRangeException(nameof(columnOperatingMode), columnOperatingMode, null); ;
            }
        }

        /// <summary>
        /// Convert ColumnOperationMode value from OMP to IOM
        /// </summary>
        /// <param name="columnOperatingMode"></param>
        /// <returns></returns>
        public static IomOpt.enColumnOperatingMode ToIomColumnOperationMode(this ColumnOperatingMode columnOperatingMode)
        {
            // Inverse of ToOmpColumnOperationMode. Both UpdateIomColumnMode overloads call this
            // first, so an unmapped value throws before any property of the target object has been
            // assigned.
            switch (columnOperatingMode)
            {
                case ColumnOperatingMode.ImagingMode:
                    return IomOpt.enColumnOperatingMode.eColModeImaging;
                case ColumnOperatingMode.DiffractionMode:
                    return IomOpt.enColumnOperatingMode.eColModeDiffraction;
                case ColumnOperatingMode.ColumnOperatingModeAnalytical:
                    return IomOpt.enColumnOperatingMode.enColumnOperatingModeAnalytical;
                default:
                    throw new ArgumentOutOfRangeException(nameof(columnOperatingMode), columnOperatingMode, null); ;
            }
        }

        #endregion ColumnOperatingMode

        #region ObjectiveMode

        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="objectiveMode"></param>
        /// <returns></returns>
        public static ObjectiveLensMode ToOmpObjectiveLensMode(this IomOpt.enObjectiveMode objectiveMode)
        {
            // eObjModeOutLens becomes Off, eObjModeLowMag becomes LowMagnification and eObjModeMax
            // becomes Normal. ToIomObjectiveLensMode reverses each of the three, so they round
            // trip unchanged.
            switch (objectiveMode)
            {
                case IomOpt.enObjectiveMode.eObjModeOutLens:
                    return ObjectiveLensMode.Off;
                case IomOpt.enObjectiveMode.eObjModeLowMag:
                    return ObjectiveLensMode.LowMagnification;
                case IomOpt.enObjectiveMode.eObjModeMax:
                    return ObjectiveLensMode.Normal;
                default:
                    throw new ArgumentOutOfRangeException(nameof(objectiveMode), objectiveMode, null); ;
            }
        }

        /// <summary>
        /// Converts ObjectiveLensMode value from OMP to IOM
        /// </summary>
        /// <param name="objectiveMode"></param>
        /// <returns></returns>
        public static IomOpt.enObjectiveMode ToIomObjectiveLensMode(this ObjectiveLensMode objectiveMode)
        {
            // Inverse of ToOmpObjectiveLensMode. It is used by all three UpdateIomColumnMode
            // overloads, so an unlisted ObjectiveLensMode stops an update with an exception.
            switch (objectiveMode)
            {
                case ObjectiveLensMode.LowMagnification:
                    return IomOpt.enObjectiveMode.eObjModeLowMag;
                case ObjectiveLensMode.Off:
                    return IomOpt.enObjectiveMode.eObjModeOutLens;
                case ObjectiveLensMode.Normal:
                    return IomOpt.enObjectiveMode.eObjModeMax;
                default:
                    throw new ArgumentOutOfRangeException(nameof(objectiveMode), objectiveMode, null); ;
            }
        }

        #endregion ObjectiveMode

        #region Projector Mode

        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="projectorMode"></param>
        /// <returns></returns>
        public static ProjectorMode ToOmpProjectorMode(this IomOpt.enProjectorMode projectorMode)
        {
            // Two-case mapping; ToIomProjectorMode reverses it exactly. Any other projector mode
            // throws, which also makes ToColumnMode throw.
            switch (projectorMode)
            {
                case IomOpt.enProjectorMode.ProjectorModeImaging:
                    return ProjectorMode.Imaging;
                case IomOpt.enProjectorMode.ProjectorModeDiffraction:
                    return ProjectorMode.Diffraction;
                default:
                    throw new ArgumentOutOfRangeException(nameof(projectorMode), projectorMode, null); ;
            }
        }

        /// <summary>
        /// Converts ProjectorMode value from OMP to IOM
        /// </summary>
        /// <param name="projectorMode"></param>
        /// <returns></returns>
        public static IomOpt.enProjectorMode ToIomProjectorMode(this ProjectorMode projectorMode)
        {
            // Inverse of ToOmpProjectorMode. The ToProjectionMode pair further down converts
            // ProjectorMode to and from ProjectionMode without throwing.
            switch (projectorMode)
            {
                case ProjectorMode.Imaging:
                    return IomOpt.enProjectorMode.ProjectorModeImaging;
                case ProjectorMode.Diffraction:
                    return IomOpt.enProjectorMode.ProjectorModeDiffraction;
                default:
                    throw new ArgumentOutOfRangeException(nameof(projectorMode), projectorMode, null); ;
            }
        }

        #endregion Projector Mode

        #region IlluminationProbeSubMode

        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="illuminationProbeSubMode"></param>
        /// <returns></returns>
        public static IlluminationProbeSubMode? ToOmpIlluminationProbeSubMode(this IomOpt.enIlluminationProbeSubMode illuminationProbeSubMode)
        {
            // The result is nullable so that the third IomOpt value can be told apart from the two
            // real sub-modes. PostCrossOver and PreCrossOver map one-to-one, while
            // PreCrossOverIllusion becomes null.
            switch (illuminationProbeSubMode)
            {
                case IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePostCrossOver:
                    return IlluminationProbeSubMode.PostCrossOver;
                case IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOver:
                    return IlluminationProbeSubMode.PreCrossOver;
                case IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOverIllusion:
                    // A null result comes back as eIlluminationProbeSubModePreCrossOverIllusion
                    // from ToIomIlluminationProbeSubMode(IlluminationProbeSubMode?,
                    // IlluminationMode?) whenever the illumination mode is not Nanoprobe.
                    return null;
                default:
                    throw new ArgumentOutOfRangeException(nameof(illuminationProbeSubMode), illuminationProbeSubMode, null);
            }
        }

        /// <summary>
        /// Converts IlluminationProbeSubMode value from OMP to IOM
        /// </summary>
        /// <param name="illuminationProbeSubMode"></param>
        /// <param name="illuminationMode"></param>
        public static IomOpt.enIlluminationProbeSubMode ToIomIlluminationProbeSubMode(
            this IlluminationProbeSubMode? illuminationProbeSubMode,
            IlluminationMode? illuminationMode)
        {
            // The illumination mode is checked before the sub-mode. For anything other than
            // Nanoprobe, including a null illumination mode, the sub-mode argument is ignored.
            // Example: (PostCrossOver, Microprobe) returns PreCrossOverIllusion, and so does
            // (null, PreSample).
            if (illuminationMode != IlluminationMode.Nanoprobe)
                return IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOverIllusion;

            // Only reached when the illumination mode is Nanoprobe. This overload has no current
            // IomOpt value to fall back on, so a null sub-mode is rejected. The overload taking an
            // IomOpt sub-mode returns its fallback in that case instead.
            if (illuminationProbeSubMode == null)
                throw new ArgumentNullException(nameof(illuminationProbeSubMode));

            // The value is known to be non-null here. Example: (PreCrossOver, Nanoprobe) returns
            // eIlluminationProbeSubModePreCrossOver.
            switch (illuminationProbeSubMode.Value)
            {
                case IlluminationProbeSubMode.PostCrossOver:
                    return IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePostCrossOver;
                case IlluminationProbeSubMode.PreCrossOver:
                    return IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOver;
                default:
                    throw new ArgumentOutOfRangeException(nameof(illuminationProbeSubMode), illuminationProbeSubMode.Value, null);
            }
        }

        #endregion IlluminationProbeSubMode

        #region IlluminationMode

        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="illuminationMode"></param>
        /// <param name="illuminationFreeSubMode"></param>
        public static IlluminationMode? ToSharedIlluminationMode(this IomOpt.enIlluminationMode_e illuminationMode, IomOpt.enIlluminationFreeSubMode illuminationFreeSubMode)
        {
            // Folds the IomOpt main mode and free sub-mode into one shared IlluminationMode. The
            // free sub-mode is read only when the main mode is Free and is ignored otherwise.
            // Examples: (Free, PreSample) gives PreSample, and (NanoProbe, anything) gives
            // Nanoprobe.
            switch (illuminationMode)
            {
                case IomOpt.enIlluminationMode_e.eIlluminationModeFree:
                    switch (illuminationFreeSubMode)
                    {
                        case IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModePostSample:
                            return IlluminationMode.PostSample;
                        case IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModePreSample:
                            return IlluminationMode.PreSample;
                        // Free with an unknown free sub-mode yields Microprobe, the same result as
                        // the MicroProbe main mode, so the shared value cannot tell these two
                        // IomOpt states apart.
                        case IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModeUnknown:
                            return IlluminationMode.Microprobe;
                        default:
                            throw new ArgumentOutOfRangeException(nameof(illuminationFreeSubMode), illuminationFreeSubMode, null);
                    }
                // The free sub-mode is not examined for NanoProbe, so even an unlisted sub-mode
                // value does not throw on this path.
                case IomOpt.enIlluminationMode_e.eIlluminationModeNanoProbe:
                    return IlluminationMode.Nanoprobe;
                case IomOpt.enIlluminationMode_e.eIlluminationModeMicroProbe:
                    return IlluminationMode.Microprobe;
                case IomOpt.enIlluminationMode_e.eIlluminationModeUnKnown:
                    // An unknown main mode becomes null rather than an exception.
                    // ToIomIlluminationMode(IlluminationMode?) maps null back to
                    // eIlluminationModeUnKnown.
                    return null;
                default:
                    throw new ArgumentOutOfRangeException(nameof(illuminationMode), illuminationMode, null);
            }
        }

        /// <summary>
        /// Converts IlluminationMode value from OMP to IOM
        /// </summary>
        /// <param name="illuminationMode"></param>
        public static IomOpt.enIlluminationMode_e ToIomIlluminationMode(this IlluminationMode? illuminationMode)
        {
            // A null shared mode maps to the IomOpt unknown mode, the inverse of
            // ToSharedIlluminationMode's null case.
            if (illuminationMode == null)
                return IomOpt.enIlluminationMode_e.eIlluminationModeUnKnown;

            // PreSample and PostSample both collapse to Free, because the free sub-mode is a
            // separate IomOpt property. No free sub-mode is produced here, and UpdateIomColumnMode
            // does not assign IlluminationFreeSubMode either.
            switch (illuminationMode)
            {
                case IlluminationMode.Microprobe:
                    return IomOpt.enIlluminationMode_e.eIlluminationModeMicroProbe;
                case IlluminationMode.Nanoprobe:
                    return IomOpt.enIlluminationMode_e.eIlluminationModeNanoProbe;
                case IlluminationMode.PreSample:
                case IlluminationMode.PostSample:
                    return IomOpt.enIlluminationMode_e.eIlluminationModeFree;
                default:
                    throw new ArgumentOutOfRangeException(nameof(illuminationMode), illuminationMode, null);
            }
        }

        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="illuminationMode"></param>
        /// <param name="illuminationFreeSubMode"></param>
        public static Rendario.Applications.Common.Omp.Interface.IlluminationMode ToOmpIlluminationMode(this IomOpt.enIlluminationMode_e illuminationMode, IomOpt.enIlluminationFreeSubMode illuminationFreeSubMode)
        {
            // Produces the OMP interface IlluminationMode, which is a different enum from the
            // shared IlluminationMode aliased at the top of the file. A Free main mode is resolved
            // through its sub-mode: PostSample gives Microprobe and PreSample gives Nanoprobe.
            switch (illuminationMode)
            {
                case IomOpt.enIlluminationMode_e.eIlluminationModeNanoProbe:
                    return  Rendario.Applications.Common.Omp.Interface.IlluminationMode.Nanoprobe;
                case IomOpt.enIlluminationMode_e.eIlluminationModeMicroProbe:
                    return Rendario.Applications.Common.Omp.Interface.IlluminationMode.Microprobe;
                case IomOpt.enIlluminationMode_e.eIlluminationModeFree:
                    switch (illuminationFreeSubMode)
                    {
                        case IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModePostSample:
                            return  Rendario.Applications.Common.Omp.Interface.IlluminationMode.Microprobe;
                        case IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModePreSample:
                            return  Rendario.Applications.Common.Omp.Interface.IlluminationMode.Nanoprobe;
                        // Unlike ToSharedIlluminationMode, Free with an unknown free sub-mode
                        // throws here instead of becoming Microprobe.
                        default:
                            throw new ArgumentOutOfRangeException(nameof(illuminationFreeSubMode), illuminationFreeSubMode, null);
                    }
                // The IomOpt unknown mode maps to the OMP Unknown member rather than to null,
                // since this result is not nullable.
                case IomOpt.enIlluminationMode_e.eIlluminationModeUnKnown:
                    return  Rendario.Applications.Common.Omp.Interface.IlluminationMode.Unknown;
                default:
                    throw new ArgumentOutOfRangeException(nameof(illuminationMode), illuminationFreeSubMode, null);
            }
        }

        /// <summary>
        /// Converts IlluminationMode value from OMP to IOM
        /// </summary>
        /// <param name="illuminationMode"></param>
        public static (IomOpt.enIlluminationMode_e illuminationMode, IomOpt.enIlluminationProbeSubMode illuminationProbeSubMode,
            IomOpt.enIlluminationFreeSubMode illuminationFreeSubMode) ToIomIlluminationMode(this Rendario.Applications.Common.Omp.Interface.IlluminationMode illuminationMode)
        {
            // Returns the full IomOpt triple for each OMP illumination mode. Microprobe gives
            // (MicroProbe, PreCrossOverIllusion, Unknown) and Nanoprobe gives (NanoProbe,
            // PostCrossOver, Unknown). These match the CondenserOff triples for imaging and
            // diffraction in ToIomCondenserMode.
            switch (illuminationMode)
            {
                case Rendario.Applications.Common.Omp.Interface.IlluminationMode.Microprobe:
                    return (IomOpt.enIlluminationMode_e.eIlluminationModeMicroProbe, IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOverIllusion,
                        IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModeUnknown);
                case Rendario.Applications.Common.Omp.Interface.IlluminationMode.Nanoprobe:
                    return (IomOpt.enIlluminationMode_e.eIlluminationModeNanoProbe, IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePostCrossOver,
                        IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModeUnknown);
                default:
                    // OMP Unknown has no IomOpt triple here, so it throws along with any other
                    // unlisted value.
                    throw new ArgumentOutOfRangeException(nameof(illuminationMode), illuminationMode, null);
            }
        }

        /// <summary>
        /// Converts IlluminationMode value from OMP to IOM
        /// </summary>
        /// <param name="iomIlluminationMode"></param>
        /// <param name="illuminationMode"></param>
        public static IomOpt.enIlluminationMode_e ToIomIlluminationMode(
            this IomOpt.enIlluminationMode_e iomIlluminationMode,
            IlluminationMode? illuminationMode)
        {
            // A null shared mode keeps the current IomOpt value passed as the receiver. The
            // discard arm sends every other non-null value, such as PreSample or PostSample, to
            // Free, so this overload never throws. Examples: (NanoProbe, PreSample) gives Free,
            // and (Free, null) gives Free.
            return illuminationMode == null
                ? iomIlluminationMode
                : (illuminationMode switch
                {
                    IlluminationMode.Microprobe => IomOpt.enIlluminationMode_e.eIlluminationModeMicroProbe,
                    IlluminationMode.Nanoprobe => IomOpt.enIlluminationMode_e.eIlluminationModeNanoProbe,
                    _ => IomOpt.enIlluminationMode_e.eIlluminationModeFree
                });
        }

        /// <summary>
        /// Converts IlluminationProbeSubMode value from OMP to IOM
        /// </summary>
        /// <param name="iomIlluminationProbeSubMode"></param>
        /// <param name="illuminationProbeSubMode"></param>
        public static IomOpt.enIlluminationProbeSubMode ToIomIlluminationProbeSubMode(
            this IomOpt.enIlluminationProbeSubMode iomIlluminationProbeSubMode,
            IlluminationProbeSubMode? illuminationProbeSubMode)
        {
            // A null sub-mode keeps the current IomOpt value. UpdateIomColumnMode(Optics) relies
            // on this to leave the sub-mode unchanged when the Optics value is absent. Unlike the
            // overload above, this one does not look at the illumination mode.
            if (illuminationProbeSubMode == null)
                return iomIlluminationProbeSubMode;

            // Example: (PreCrossOverIllusion, PostCrossOver) returns
            // eIlluminationProbeSubModePostCrossOver, replacing the receiver value.
            switch (illuminationProbeSubMode.Value)
            {
                case IlluminationProbeSubMode.PostCrossOver:
                    return IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePostCrossOver;
                case IlluminationProbeSubMode.PreCrossOver:
                    return IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOver;
                default:
                    throw new ArgumentOutOfRangeException(nameof(illuminationProbeSubMode), illuminationProbeSubMode.Value, null);
            }
        }

        #endregion IlluminationMode

        #region ColumnMode

        /// <summary>
        /// Converts ColumnMode backed by IOM to OMP implementation
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="releaseSource"> Defines if the backing IOM object should be released. Default is true.</param>
        public static ColumnMode ToColumnMode(this IomOpt.IColumnMode2 mode, bool releaseSource = true)
        {
            // Every property is read from the source handed to the lambda by
            // COMUtils.ReleaseCOMInstance, which also receives releaseSource. Any exception thrown
            // by one of the converters propagates out of this method. The illumination mode
            // combines IlluminationMode with IlluminationFreeSubMode through
            // ToSharedIlluminationMode.
            return COMUtils.ReleaseCOMInstance(mode,
                source =>
                new ColumnMode
                {
                    ColumnOperatingMode = source.ColumnOperatingMode.ToOmpColumnOperationMode(),
                    ObjectiveLensMode = source.ObjectiveMode.ToOmpObjectiveLensMode(),
                    ProbeMode = source.ProbeMode.ToOmpProbeMode(),
                    ProjectorMode = source.ProjectorMode.ToOmpProjectorMode(),
                    IlluminationProbeSubMode = source.IlluminationProbeSubMode.ToOmpIlluminationProbeSubMode(),
                    IlluminationMode = source.IlluminationMode.ToSharedIlluminationMode(source.IlluminationFreeSubMode),
                    Eftem = source.EftemMode == IomOpt.enEftemMode.eEftemModeOn,
                    HolographyMode = source.HolographyMode == IomOpt.enHolographyMode.eHolographyModeon
                }, releaseSource);
        }

        /// <summary>
        /// Update an existing IOM ColumnMode with new values from OMP ColumnMode. Use this if a column mode object already exists in IOM and if only the values have changed.
        /// </summary>
        public static IomOpt.IColumnMode2 UpdateIomColumnMode(this IomOpt.IColumnMode2 mode, ColumnMode columnMode)
        {
            // Each property is converted and assigned in turn. If a later conversion throws, the
            // properties assigned above it keep their new values on the IomOpt object.
            mode.ColumnOperatingMode = columnMode.ColumnOperatingMode.ToIomColumnOperationMode();
            mode.ObjectiveMode = columnMode.ObjectiveLensMode.ToIomObjectiveLensMode();
            mode.ProbeMode = columnMode.ProbeMode.ToIomProbeMode();
            mode.ProjectorMode = columnMode.ProjectorMode.ToIomProjectorMode();
            // Depends on columnMode.IlluminationMode. Any mode other than Nanoprobe forces
            // PreCrossOverIllusion, whatever the sub-mode is. Nanoprobe with a null sub-mode
            // throws ArgumentNullException after the four properties above have already been
            // written.
            mode.IlluminationProbeSubMode = columnMode.IlluminationProbeSubMode.ToIomIlluminationProbeSubMode(columnMode.IlluminationMode);
            // A null mode becomes UnKnown, and PreSample or PostSample becomes Free. The object's
            // free sub-mode property keeps whatever value it had before.
            mode.IlluminationMode = columnMode.IlluminationMode.ToIomIlluminationMode();
            // The two booleans are written as explicit on or off enum values, so a false flag
            // always sets the off member.
            mode.EftemMode = columnMode.Eftem ? IomOpt.enEftemMode.eEftemModeOn : IomOpt.enEftemMode.eEftemModeOff;
            mode.HolographyMode = columnMode.HolographyMode ? IomOpt.enHolographyMode.eHolographyModeon : IomOpt.enHolographyMode.eHolographyModeOff;

            // Returns the same instance it was given, now modified, so calls can be chained.
            return mode;
        }

        /// <summary>
        /// Update an existing IOM ColumnMode with new values from OMP ColumnState. Use this if a column mode object already exists in IOM and if only the values have changed.
        /// </summary>
        /// <remarks>
        /// Optics refactor duality method: Update IomColumnMode with new Optics.
        /// </remarks>
        public static IomOpt.IColumnMode2 UpdateIomColumnMode(this IomOpt.IColumnMode2 mode, Optics newOptics)
        {
            // Unlike the ColumnMode overload, this one writes no Eftem or holography values. The
            // first four conversions throw on unmapped values just as they do there.
            mode.ColumnOperatingMode = newOptics.ColumnOperatingMode.ToIomColumnOperationMode();
            mode.ObjectiveMode = newOptics.ObjectiveLensMode.ToIomObjectiveLensMode();
            mode.ProbeMode = newOptics.ProbeMode.ToIomProbeMode();
            mode.ProjectorMode = newOptics.ProjectorMode.ToIomProjectorMode();
            // Uses the object's current sub-mode as the fallback, so a null value in newOptics
            // leaves the property as it is. The illumination mode is not consulted here, unlike
            // the ColumnMode overload.
            mode.IlluminationProbeSubMode = mode.IlluminationProbeSubMode.ToIomIlluminationProbeSubMode(newOptics.IlluminationProbeSubMode);
            // Reads the object's current illumination mode as the fallback for a null newOptics
            // value. Any non-null value other than Microprobe or Nanoprobe becomes Free.
            mode.IlluminationMode = mode.IlluminationMode.ToIomIlluminationMode(newOptics.IlluminationMode);

            return mode;
        }

        /// <summary>
        /// Converts ColumnMode backed by IOM to OMP implementation
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="releaseSource"> Defines if the backing IOM object should be released. Default is true.</param>
        public static ColumnMode ToColumnMode(this IomOpt.IColumnMode3 mode, bool releaseSource = true)
        {
            // Same conversion as the IColumnMode2 overload, plus XLMode, which is true only when
            // the source reports eXLModeOn.
            return COMUtils.ReleaseCOMInstance(mode,
                source =>
                new ColumnMode
                {
                    ColumnOperatingMode = source.ColumnOperatingMode.ToOmpColumnOperationMode(),
                    ObjectiveLensMode = source.ObjectiveMode.ToOmpObjectiveLensMode(),
                    ProbeMode = source.ProbeMode.ToOmpProbeMode(),
                    ProjectorMode = source.ProjectorMode.ToOmpProjectorMode(),
                    IlluminationProbeSubMode = source.IlluminationProbeSubMode.ToOmpIlluminationProbeSubMode(),
                    IlluminationMode = source.IlluminationMode.ToSharedIlluminationMode(source.IlluminationFreeSubMode),
                    Eftem = source.EftemMode == IomOpt.enEftemMode.eEftemModeOn,
                    XLMode = source.XLMode == IomOpt.enXLMode.eXLModeOn,
                    HolographyMode = source.HolographyMode == IomOpt.enHolographyMode.eHolographyModeon
                }, releaseSource);
        }

        /// <summary>
        /// Update an existing IOM ColumnMode with new values from OMP ColumnMode. Use this if a column mode object already exists in IOM and if only the values have changed.
        /// </summary>
        public static IomOpt.IColumnMode3 UpdateIomColumnMode(this IomOpt.IColumnMode3 mode, ColumnMode columnMode)
        {
            // Mirrors the IColumnMode2 update, with the same conversions, the same ordering and
            // the same partial writes if a conversion throws, plus the XLMode assignment.
            mode.ColumnOperatingMode = columnMode.ColumnOperatingMode.ToIomColumnOperationMode();
            mode.ObjectiveMode = columnMode.ObjectiveLensMode.ToIomObjectiveLensMode();
            mode.ProbeMode = columnMode.ProbeMode.ToIomProbeMode();
            mode.ProjectorMode = columnMode.ProjectorMode.ToIomProjectorMode();
            mode.IlluminationProbeSubMode = columnMode.IlluminationProbeSubMode.ToIomIlluminationProbeSubMode(columnMode.IlluminationMode);
            mode.IlluminationMode = columnMode.IlluminationMode.ToIomIlluminationMode();
            mode.EftemMode = columnMode.Eftem ? IomOpt.enEftemMode.eEftemModeOn : IomOpt.enEftemMode.eEftemModeOff;
            // XLMode exists only on IColumnMode3, which is why this overload needs its own update
            // method.
            mode.XLMode = columnMode.XLMode ? IomOpt.enXLMode.eXLModeOn : IomOpt.enXLMode.eXLModeOff;
            mode.HolographyMode = columnMode.HolographyMode ? IomOpt.enHolographyMode.eHolographyModeon : IomOpt.enHolographyMode.eHolographyModeOff;
            return mode;
        }

        /// <summary>
        /// Converts ColumnMode backed by IOM to OMP Types implementation
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="releaseSource"> Defines if the backing IOM object should be released. Default is true.</param>
        public static IColumnMode ToOmpColumnMode(this IomOpt.IColumnMode2 mode, bool releaseSource = true)
        {
            // Builds the OMP types column mode from just two things: an optical mode derived from
            // the objective and projector modes, and the probe mode. Both are read inside the
            // lambda given to COMUtils.ReleaseCOMInstance.
            return COMUtils.ReleaseCOMInstance(mode,
                source =>
                new OmpColumnMode
                {
                    OpticalMode = source.ToOmpOpticalMode(),
                    ProbeMode = source.ProbeMode.ToOmpProbeMode()
                }, releaseSource);
        }

        #endregion ColumnMode

        #region Optical Mode

        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="objectiveMode"></param>
        /// <param name="projectorMode"></param>
        /// <returns></returns>
        public static Rendario.Applications.Common.Omp.Interface.OpticalMode ToOmpOpticalMode(this IomOpt.enObjectiveMode objectiveMode, IomOpt.enProjectorMode projectorMode)
        {
            // Decision table, keyed on projector mode and then on objective mode. Imaging with
            // OutLens gives StemMagnified, and Imaging with LowMag or Max gives TemMagnification.
            // Diffraction with OutLens gives StemImaging, and Diffraction with LowMag or Max gives
            // TemDiffraction. Example: (eObjModeLowMag, ProjectorModeDiffraction) gives
            // TemDiffraction.
            switch (projectorMode)
            {
                case IomOpt.enProjectorMode.ProjectorModeImaging:
                    switch (objectiveMode)
                    {
                        case IomOpt.enObjectiveMode.eObjModeOutLens:
                            return  Rendario.Applications.Common.Omp.Interface.OpticalMode.StemMagnified;
                        case IomOpt.enObjectiveMode.eObjModeLowMag:
                        case IomOpt.enObjectiveMode.eObjModeMax:
                            return  Rendario.Applications.Common.Omp.Interface.OpticalMode.TemMagnification;
                        default:
                            // An unlisted objective mode also ends up throwing here, with the
                            // projector mode in the exception.
                            throw new ArgumentOutOfRangeException(nameof(projectorMode), projectorMode, null);
                    }
                case IomOpt.enProjectorMode.ProjectorModeDiffraction:
                    switch (objectiveMode)
                    {
                        case IomOpt.enObjectiveMode.eObjModeOutLens:
                            return  Rendario.Applications.Common.Omp.Interface.OpticalMode.StemImaging;
                        case IomOpt.enObjectiveMode.eObjModeLowMag:
                        case IomOpt.enObjectiveMode.eObjModeMax:
                            return  Rendario.Applications.Common.Omp.Interface.OpticalMode.TemDiffraction;
                        default:
                            throw new ArgumentOutOfRangeException(nameof(projectorMode), projectorMode, null);
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(projectorMode), projectorMode, null);
            }
        }

        /// <summary>
        /// Converts ObjectiveLensMode and ProjectorMode values to OMP OpticalMode
        /// </summary>
        /// <param name="objectiveLensMode"></param>
        /// <param name="projectorMode"></param>
        /// <returns></returns>
        public static Rendario.Applications.Common.Omp.Interface.OpticalMode ToOmpOpticalMode(this ObjectiveLensMode objectiveLensMode, ProjectorMode projectorMode)
        {
            // Same table over the shared enums: Off stands for OutLens, and LowMagnification and
            // Normal stand for LowMag and Max. Converting the IomOpt values with
            // ToOmpObjectiveLensMode and ToOmpProjectorMode and then calling this gives the same
            // optical mode as the IomOpt overload.
            switch (projectorMode)
            {

                case ProjectorMode.Imaging: // Page Image

                    switch (objectiveLensMode)
                    {
                        case ObjectiveLensMode.Off: // Objective off
                            return  Rendario.Applications.Common.Omp.Interface.OpticalMode.StemMagnified;

                        case ObjectiveLensMode.LowMagnification: // Objective LowMag
                        case ObjectiveLensMode.Normal: // Objective HM
                            return  Rendario.Applications.Common.Omp.Interface.OpticalMode.TemMagnification;

                        default:
                            throw new ArgumentOutOfRangeException(nameof(projectorMode), projectorMode, null);
                    }

                case ProjectorMode.Diffraction: // Page Diffr

                    switch (objectiveLensMode)
                    {
                        case ObjectiveLensMode.Off:      // Objective Off
                            return  Rendario.Applications.Common.Omp.Interface.OpticalMode.StemImaging;

                        case ObjectiveLensMode.LowMagnification: // Objective LowMag
                        case ObjectiveLensMode.Normal:            // Objective HM
                            return  Rendario.Applications.Common.Omp.Interface.OpticalMode.TemDiffraction;

                        default:
                            throw new ArgumentOutOfRangeException(nameof(projectorMode), projectorMode, null);
                    }

                default:
                    throw new ArgumentOutOfRangeException(nameof(projectorMode), projectorMode, null);
            }
        }

        /// <summary>
        /// Converts OpticalMode backed by IOM to OMP implementation
        /// </summary>
        /// <param name="mode"></param>
        public static Rendario.Applications.Common.Omp.Interface.OpticalMode ToOmpOpticalMode(this IomOpt.IColumnMode2 mode)
        {
            // Reads both properties from the COM object and defers to the IomOpt enum overload, so
            // the same table and the same exceptions apply.
            return mode.ObjectiveMode.ToOmpOpticalMode(mode.ProjectorMode);
        }

        #endregion Optical Mode

        #region Probe Mode

        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="probeMode"></param>
        public static ProbeMode ToOmpProbeMode(this IomOpt.enProbeMode probeMode)
        {
            // Parallel maps to Microprobe and NonParallel to Nanoprobe. Any other IomOpt probe
            // mode throws, which also fails ToColumnMode and ToOmpColumnMode.
            switch (probeMode)
            {
                case IomOpt.enProbeMode.eProbeModeParallel:
                    return ProbeMode.Microprobe;
                case IomOpt.enProbeMode.eProbeModeNonParallel:
                    return ProbeMode.Nanoprobe;
                default:
                    throw new ArgumentOutOfRangeException(nameof(probeMode), probeMode, null);
            }

        }

        /// <summary>
        /// Converts value from OMP to IOM.
        /// </summary>
        /// <param name="probeMode"></param>
        public static IomOpt.enProbeMode ToIomProbeMode(this ProbeMode probeMode)
        {
            // Lifts the value to nullable so that both overloads share one mapping table. A
            // non-null value never reaches the null branch.
            return ((ProbeMode?)probeMode).ToIomProbeMode();
        }

        /// <summary>
        /// Converts value from from OMP to IOM.
        /// </summary>
        /// <param name="probeMode"></param>
        public static IomOpt.enProbeMode ToIomProbeMode(this ProbeMode? probeMode)
        {
            // A null probe mode defaults to Parallel, the same as Microprobe. Reading that back
            // with ToOmpProbeMode gives Microprobe, so null does not survive a round trip.
            if (probeMode == null)
                return IomOpt.enProbeMode.eProbeModeParallel;

            switch (probeMode)
            {
                case ProbeMode.Microprobe:
                    return IomOpt.enProbeMode.eProbeModeParallel;
                case ProbeMode.Nanoprobe:
                    return IomOpt.enProbeMode.eProbeModeNonParallel;
                default:
                    throw new ArgumentOutOfRangeException(nameof(probeMode), probeMode, null);
            }
        }

        #endregion Probe Mode

        #region Lenses

        /// <summary>
        /// Converts the supported normalizations as many to many relationship to an enumerable of distinct enums
        /// </summary>
        public static IEnumerable<IomOpt.enNormalization> ToIomNormalizationProperties(this Lenses lenses)
        {
            // This is an iterator, so nothing runs at the call. The switch, including the throw
            // for an unmapped Lenses value, runs on the first MoveNext. Each case yields every
            // flag at most once, but the same flag can come from several lenses.
            switch(lenses)
            {
                // ILFshifter yields the four Fshifter flags plus PLUNGER_FIL, five flags in all,
                // which is the largest set here.
                case Lenses.ILFshifter:
                    yield return IomOpt.enNormalization.NORMALIZATION_IS_PRE_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_DF_DM_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_DM_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_STIG_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_PLUNGER_FIL;
                    break;
                case Lenses.Fshifter:
                    yield return IomOpt.enNormalization.NORMALIZATION_IS_PRE_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_DF_DM_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_DM_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_STIG_FIL;
                    break;
                case Lenses.Stigmators:
                    yield return IomOpt.enNormalization.NORMALIZATION_PLUNGER_FIL;
                    break;
                case Lenses.C1A1:
                    yield return IomOpt.enNormalization.NORMALIZATION_IS_PRE_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_DF_DM_FIL;
                    break;
                case Lenses.C3:
                    yield return IomOpt.enNormalization.NORMALIZATION_DM_FIL;
                    break;
                case Lenses.PLA:
                    yield return IomOpt.enNormalization.NORMALIZATION_STIG_FIL;
                    break;
                // C3C1 is the union of the C3 set (DM_FIL) and the C1A1 set (IS_PRE_FIL,
                // DF_DM_FIL), yielded in that order.
                case Lenses.C3C1:
                    yield return IomOpt.enNormalization.NORMALIZATION_DM_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_IS_PRE_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_DF_DM_FIL;
                    break;
                case Lenses.IntermediatePostSample:
                    yield return IomOpt.enNormalization.NORMALIZATION_IS_PRE_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_DF_DM_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_STIG_FIL;
                    break;
                case Lenses.IntermediatePreSample:
                    yield return IomOpt.enNormalization.NORMALIZATION_IS_PRE_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_DF_DM_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_DM_FIL;
                    break;
                case Lenses.ObjectivePreSample:
                    yield return IomOpt.enNormalization.NORMALIZATION_DM_FIL;
                    yield return IomOpt.enNormalization.NORMALIZATION_STIG_FIL;
                    break;
                // Because of deferred execution, this exception surfaces wherever the sequence is
                // first enumerated, not where ToIomNormalizationProperties was called.
                default: throw new ArgumentOutOfRangeException(nameof(lenses), lenses, null);
            }
        }

        #endregion Lenses

        #region Magnifications and Camera Lengths

        #region Optical SubModes

        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="magnificationSubMode"></param>
        public static Rendario.Applications.Common.Omp.Interface.OpticalSubMode ToOmpOpticalSubMode(this IomOpt.enMagnificationSubMode magnificationSubMode)
        {
            // Maps magnification sub-modes to lettered OMP sub-modes: OutLens gives E, LowMag
            // gives D, Max gives C and STEM gives B. Any other value throws, which also makes
            // ToOmpMagnification throw.
            switch (magnificationSubMode)
            {
                case IomOpt.enMagnificationSubMode.eMagnificationSubModeOutLens:
                    return Rendario.Applications.Common.Omp.Interface.OpticalSubMode.SubModeE;
                case IomOpt.enMagnificationSubMode.eMagnificationSubModeLowMag:
                    return Rendario.Applications.Common.Omp.Interface.OpticalSubMode.SubModeD;
                case IomOpt.enMagnificationSubMode.eMagnificationSubModeMax:
                    return Rendario.Applications.Common.Omp.Interface.OpticalSubMode.SubModeC;
                case IomOpt.enMagnificationSubMode.eMagnificationSubModeSTEM:
                    return Rendario.Applications.Common.Omp.Interface.OpticalSubMode.SubModeB;
                default:
                    throw new ArgumentOutOfRangeException(nameof(magnificationSubMode), magnificationSubMode, null);
            }
        }

        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="iomObjectiveHmSubMode"></param>
        public static Rendario.Applications.Common.Omp.Interface.OpticalSubMode ToOmpOpticalSubMode(this IomOpt.enObjectiveHmSubMode iomObjectiveHmSubMode)
        {
            // Maps the objective HM sub-modes onto the same letters: OutHm gives D, InHm gives C
            // and OutHmEOS gives B. The letter D therefore comes from both
            // eMagnificationSubModeLowMag and eObjectiveHmSubModeOutHm.
            switch (iomObjectiveHmSubMode)
            {
                case IomOpt.enObjectiveHmSubMode.eObjectiveHmSubModeOutHm:
                    return Rendario.Applications.Common.Omp.Interface.OpticalSubMode.SubModeD;
                case IomOpt.enObjectiveHmSubMode.eObjectiveHmSubModeInHm:
                    return Rendario.Applications.Common.Omp.Interface.OpticalSubMode.SubModeC;
                case IomOpt.enObjectiveHmSubMode.eObjectiveHmSubModeOutHmEOS:
                    return Rendario.Applications.Common.Omp.Interface.OpticalSubMode.SubModeB;
                default:
                    throw new ArgumentOutOfRangeException(nameof(iomObjectiveHmSubMode), iomObjectiveHmSubMode, null);
            }
        }

        #endregion Optical SubModes

        #region Magnification

        /// <summary>
        /// Converts IOM Magnification to OMP Magnification
        /// </summary>
        /// <param name="magnification"></param>
        /// <param name="objectiveLensMode">Objective Lens Mode for that specific magnification</param>
        public static Magnification ToOmpMagnification(this IomOpt.IMagnification magnification, ObjectiveLensMode objectiveLensMode)
        {
            // The COM magnification object goes to the constructor, and its values are also copied
            // into properties. ObjectiveLensMode comes from the caller's argument rather than from
            // the magnification object. The optical sub-mode conversion can throw for an unmapped
            // magnification sub-mode.
            return new Magnification(magnification)
            {
                ObjectiveLensMode = objectiveLensMode,
                NominalMagnification = magnification.NominalMagnification,
                DisplayValue = magnification.DisplayValue,
                IsCalibrated = magnification.IsCalibrated,
                CalibratedMagnification = magnification.CalibratedMagnification,
                ImageRotation = magnification.ImageRotation,
                OpticalSubMode = magnification.MagnificationSubMode.ToOmpOpticalSubMode()
            };
        }

        #endregion Magnification

        #region CameraLength

        /// <summary>
        /// Converts IOM ICameraLength to OMP CameraLength
        /// </summary>
        /// <param name="cameraLength"></param>
        /// <param name="objectiveLensMode">Objective Lens Mode for that specific camera length</param>
        public static CameraLength ToOmpCameraLength(this IomOpt.ICameraLength cameraLength, ObjectiveLensMode objectiveLensMode)
        {
            // Built like ToOmpMagnification: the COM object goes to the constructor, the objective
            // lens mode comes from the caller, and the nominal, display, calibration and rotation
            // values are copied. There is no sub-mode to convert here.
            return new CameraLength(cameraLength)
            {
                ObjectiveLensMode = objectiveLensMode,
                NominalCameraLength = cameraLength.NominalCameraLength,
                DisplayValue = cameraLength.DisplayValue,
                IsCalibrated = cameraLength.IsCalibrated,
                CalibratedCameraLength = cameraLength.CalibratedCameraLength,
                DiffractionPatternRotation = cameraLength.DiffractionPatternRotation
            };
        }

        #endregion CameraLength
        #endregion Magnifications and Camera Lengths

        #region Condensers

        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="illuminationFreeSubMode"></param>
        public static CondenserMode ToOmpCondenserMode(this IomOpt.enIlluminationFreeSubMode illuminationFreeSubMode)
        {
            // An unknown free sub-mode means condenser off, and PostSample or PreSample means
            // condenser on. This agrees with ToIomCondenserMode, which writes the unknown free
            // sub-mode for CondenserOff and a sample sub-mode for CondenserOn.
            switch (illuminationFreeSubMode)
            {
                case IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModeUnknown:
                    return CondenserMode.CondenserOff;
                case IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModePostSample:
                case IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModePreSample:
                    return CondenserMode.CondenserOn;
                default:
                    throw new ArgumentOutOfRangeException(nameof(illuminationFreeSubMode), illuminationFreeSubMode, null);
            }
        }

        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="illuminationFreeSubMode"></param>
        public static CondenserSubMode ToOmpCondenserSubMode(this IomOpt.enIlluminationFreeSubMode illuminationFreeSubMode)
        {
            // Unlike ToOmpCondenserMode, this never throws: any unlisted free sub-mode becomes
            // None. ToIomCondenserSubMode, however, throws for None.
            switch (illuminationFreeSubMode)
            {
                case IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModePostSample:
                    return CondenserSubMode.PostSample;
                case IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModePreSample:
                    return CondenserSubMode.PreSample;
                case IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModeUnknown:
                    return CondenserSubMode.Unknown;
                default:
                    return CondenserSubMode.None;
            }
        }

        /// <summary>
        /// Converts CondenserMode value from OMP to IOM
        /// </summary>
        /// <param name="condenserMode"></param>
        /// <param name="columnMode"></param>
        public static (IomOpt.enIlluminationMode_e illuminationMode, IomOpt.enIlluminationProbeSubMode illuminationProbeSubMode, IomOpt.enIlluminationFreeSubMode illuminationFreeSubMode) ToIomCondenserMode(this CondenserMode condenserMode, IomOpt.IColumnMode2 columnMode)
        {
            // CondenserOff picks a triple from the column operating mode. CondenserOn picks one
            // from the current illumination mode. Example: CondenserOn with the column in
            // NanoProbe gives (Free, PreCrossOverIllusion, PreSample), which ToOmpIlluminationMode
            // reads back as Nanoprobe.
            switch (condenserMode)
            {
                case CondenserMode.CondenserOff:
                    // Imaging gives the MicroProbe triple and diffraction gives the NanoProbe
                    // triple, the same triples ToIomIlluminationMode(OMP IlluminationMode)
                    // returns. The analytical operating mode throws.
                    switch (columnMode.ColumnOperatingMode)
                    {
                        case IomOpt.enColumnOperatingMode.eColModeImaging:
                            return (IomOpt.enIlluminationMode_e.eIlluminationModeMicroProbe,
                                    IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOverIllusion,
                                    IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModeUnknown);

                        case IomOpt.enColumnOperatingMode.eColModeDiffraction:
                            return (IomOpt.enIlluminationMode_e.eIlluminationModeNanoProbe,
                                    IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePostCrossOver,
                                    IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModeUnknown);
                        default:
                            throw new ArgumentOutOfRangeException(nameof(columnMode.ColumnOperatingMode), columnMode.ColumnOperatingMode, null);
                    }

                case CondenserMode.CondenserOn:
                    // The current probe type decides the free sub-mode: NanoProbe gives PreSample
                    // and MicroProbe gives PostSample. ToOmpIlluminationMode maps those two
                    // sub-modes back to Nanoprobe and Microprobe, so switching the condenser on
                    // keeps the OMP illumination mode.
                    switch (columnMode.IlluminationMode)
                    {
                        case IomOpt.enIlluminationMode_e.eIlluminationModeNanoProbe:
                            return (IomOpt.enIlluminationMode_e.eIlluminationModeFree,
                                    IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOverIllusion,
                                    IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModePreSample);
                        case IomOpt.enIlluminationMode_e.eIlluminationModeMicroProbe:
                            return (IomOpt.enIlluminationMode_e.eIlluminationModeFree,
                                    IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOverIllusion,
                                    IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModePostSample);
                        default:
                            // Any other current mode, for example one that is already Free or
                            // UnKnown, returns the object's three current values unchanged, so
                            // applying the result changes nothing.
                            return (columnMode.IlluminationMode, columnMode.IlluminationProbeSubMode, columnMode.IlluminationFreeSubMode);
                    }

                default:
                    throw new ArgumentOutOfRangeException(nameof(condenserMode), condenserMode, null);
            }
        }

        /// <summary>
        /// Converts CondenserSubMode value from OMP to IOM
        /// </summary>
        /// <param name="condenserSubMode"></param>
        /// <param name="columnOperatingMode"></param>
        public static (IomOpt.enIlluminationMode_e illuminationMode, IomOpt.enIlluminationProbeSubMode illuminationProbeSubMode, IomOpt.enIlluminationFreeSubMode illuminationFreeSubMode) ToIomCondenserSubMode(this CondenserSubMode condenserSubMode, IomOpt.enColumnOperatingMode columnOperatingMode)
        {
            // PreSample and PostSample give the Free triple with that sub-mode, whatever the
            // column operating mode is. Unknown behaves like CondenserOff in ToIomCondenserMode
            // and picks the MicroProbe or NanoProbe triple from the operating mode.
            switch (condenserSubMode)
            {
                case CondenserSubMode.PreSample:
                    return (IomOpt.enIlluminationMode_e.eIlluminationModeFree,
                            IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOverIllusion,
                            IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModePreSample);

                case CondenserSubMode.PostSample:
                    return (IomOpt.enIlluminationMode_e.eIlluminationModeFree,
                            IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOverIllusion,
                            IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModePostSample);

                case CondenserSubMode.Unknown:
                    switch (columnOperatingMode)
                    {
                        case IomOpt.enColumnOperatingMode.eColModeImaging:
                            return (IomOpt.enIlluminationMode_e.eIlluminationModeMicroProbe,
                                    IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOverIllusion,
                                    IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModeUnknown);

                        case IomOpt.enColumnOperatingMode.eColModeDiffraction:
                            return (IomOpt.enIlluminationMode_e.eIlluminationModeNanoProbe,
                                    IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePostCrossOver,
                                    IomOpt.enIlluminationFreeSubMode.eIlluminationFreeSubModeUnknown);
                        default:
                            throw new ArgumentOutOfRangeException(nameof(columnOperatingMode), columnOperatingMode, null);
                    }

                default:
                    // None, which ToOmpCondenserSubMode produces for unlisted IomOpt values, has
                    // no mapping here and throws.
                    throw new ArgumentOutOfRangeException(nameof(condenserSubMode), condenserSubMode, null);
            }
        }

        #endregion Condensers

        #region C2Crossover
        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="illuminationProbeSubMode"></param>
        public static C2CrossoverMode ToOmpC2CrossoverMode(this IomOpt.enIlluminationProbeSubMode illuminationProbeSubMode)
        {
            // PreCrossOver gives HalfCrossover, and both PostCrossOver and PreCrossOverIllusion
            // give MaximumCrossover. ToIomIlluminationProbeSubMode(C2CrossoverMode) maps
            // MaximumCrossover back to PostCrossOver only, so PreCrossOverIllusion does not
            // survive a round trip.
            switch (illuminationProbeSubMode)
            {
                case IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOver:
                    return C2CrossoverMode.HalfCrossover;
                case IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOverIllusion:
                case IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePostCrossOver:
                    return C2CrossoverMode.MaximumCrossover;
                default:
                    throw new ArgumentOutOfRangeException(nameof(illuminationProbeSubMode), illuminationProbeSubMode, null);
            }
        }

        /// <summary>
        /// Convert to IOM C2 Crossover Mode
        /// </summary>
        public static IomOpt.enIlluminationProbeSubMode ToIomIlluminationProbeSubMode(this C2CrossoverMode c2CrossoverMode)
        {
            switch (c2CrossoverMode)
            {
                case C2CrossoverMode.AutoMaximumCrossover:
                    // This throws NotImplementedException rather than ArgumentOutOfRangeException,
                    // so a caller that catches only the latter will not catch it.
                    throw new NotImplementedException("AutoC2Crossover due to complexity was not implemented in IOM");
                case C2CrossoverMode.HalfCrossover:
                    return IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOver;
                case C2CrossoverMode.MaximumCrossover:
                    return IomOpt.enIlluminationProbeSubMode.eIlluminationProbeSubModePostCrossOver;
                default:
                    throw new ArgumentOutOfRangeException(nameof(c2CrossoverMode), c2CrossoverMode, null);
            }
        }
        #endregion

        #region StemFocusMechanism
        /// <summary>
        /// One-to-one mapping of four IomOpt focus strategies. All gives C1C2OBJ, ObjOnly gives Off
        /// and C1C2Obj_R gives R. This method never produces StemFocusMechanism.Auto, and any other
        /// strategy throws.
        /// </summary>
        public static StemFocusMechanism ToOmpStemFocusMechanism(this IomOpt.enStemFocusStrategy stemFocusStrategy)
        {
            switch (stemFocusStrategy)
            {
                case IomOpt.enStemFocusStrategy.eStemFocusStrategyC1C2:
                    return StemFocusMechanism.C1C2;

                case IomOpt.enStemFocusStrategy.eStemFocusStrategyAll:
                    return StemFocusMechanism.C1C2OBJ;

                case IomOpt.enStemFocusStrategy.eStemFocusStrategyObjOnly:
                    return StemFocusMechanism.Off;

                case IomOpt.enStemFocusStrategy.eStemFocusStrategyC1C2Obj_R:
                    return StemFocusMechanism.R;

                default:
                    throw new ArgumentOutOfRangeException(nameof(stemFocusStrategy), stemFocusStrategy, null);
            }
        }

        /// <summary>
        /// Converts StemFocusMechanism value from OMP to IOM
        /// </summary>
        /// <param name="stemFocusStrategy"></param>
        /// <param name="defaultFocusStrategy">If set that value is returned in case StemFocusMechanism doesn't provide a unique IOM value</param>
        public static IomOpt.enStemFocusStrategy ToIomStemFocusStrategy(this StemFocusMechanism stemFocusStrategy, IomOpt.enStemFocusStrategy? defaultFocusStrategy = null)
        {
            // Inverse of ToOmpStemFocusStrategy for the four one-to-one cases. Auto has no IomOpt
            // counterpart of its own and is handled through the optional default.
            switch (stemFocusStrategy)
            {
                case StemFocusMechanism.C1C2:
                    return IomOpt.enStemFocusStrategy.eStemFocusStrategyC1C2;

                case StemFocusMechanism.C1C2OBJ:
                    return IomOpt.enStemFocusStrategy.eStemFocusStrategyAll;

                case StemFocusMechanism.Off:
                    return IomOpt.enStemFocusStrategy.eStemFocusStrategyObjOnly;

                case StemFocusMechanism.R:
                    return IomOpt.enStemFocusStrategy.eStemFocusStrategyC1C2Obj_R;

                // Auto is not persisted in IOM but can be specified. One example is the beam blanker which utilizes an optimal lens current once
                // after blanking off. This blanking off is triggered by the a beam stopper which is inserted. In that case a lens current is only
                // available when having this mechanism specified as C1C2OBJ.
                case StemFocusMechanism.Auto:
                    // Auto returns the caller's default unchanged. Example: Auto with a default of
                    // eStemFocusStrategyAll returns eStemFocusStrategyAll.
                    if (defaultFocusStrategy.HasValue)
                        return defaultFocusStrategy.Value;
                    // Leaving the switch here, or for any unlisted value, ends at the throw below.
                    // So Auto without a default, and every unknown mechanism, throws
                    // ArgumentOutOfRangeException.
                    break;
            }

            throw new ArgumentOutOfRangeException(nameof(stemFocusStrategy), stemFocusStrategy, null);
        }
        #endregion

        #region BeamStopper
        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="beamStopperState"></param>
        public static BeamStopperState ToOmpBeamStopperState(this IomOpt.enBeamStopperState beamStopperState)
        {
            // The OMP enum uses the same member names, and each of the five states maps to its
            // namesake. Any other value throws.
            switch (beamStopperState)
            {
                case IomOpt.enBeamStopperState.eBeamStopperOut:
                    return BeamStopperState.eBeamStopperOut;
                case IomOpt.enBeamStopperState.eBeamStopperIn:
                    return BeamStopperState.eBeamStopperIn;
                case IomOpt.enBeamStopperState.eBeamStopperMoving:
                    return BeamStopperState.eBeamStopperMoving;
                case IomOpt.enBeamStopperState.eBeamStopperAbortMove:
                    return BeamStopperState.eBeamStopperAbortMove;
                case IomOpt.enBeamStopperState.eBeamStopperAbortMovePending:
                    return BeamStopperState.eBeamStopperAbortMovePending;
                default:
                    throw new ArgumentOutOfRangeException(nameof(beamStopperState), beamStopperState, null);
            }
        }
        #endregion

        #region ObjectiveLensType
        /// <summary>
        /// Converts value from IOM backed space to OMP.
        /// </summary>
        /// <param name="objectiveLensType"></param>
        public static ObjectiveLensType ToOmpObjectiveLensType(this IomOpt.enObjectiveLensType objectiveLensType)
        {
            // Each of the six IomOpt objective lens types maps to the OMP member with the same
            // suffix. Any other type throws.
            switch (objectiveLensType)
            {
                case IomOpt.enObjectiveLensType.eObjectiveLensTypeSTD:
                    return ObjectiveLensType.STD;
                case IomOpt.enObjectiveLensType.eObjectiveLensTypeSFA:
                    return ObjectiveLensType.SFA;
                case IomOpt.enObjectiveLensType.eObjectiveLensTypeSTA:
                    return ObjectiveLensType.STA;
                case IomOpt.enObjectiveLensType.eObjectiveLensTypeLTA:
                    return ObjectiveLensType.LTA;
                case IomOpt.enObjectiveLensType.eObjectiveLensTypeAdvancedSTEM:
                    return ObjectiveLensType.AdvancedSTEM;
                case IomOpt.enObjectiveLensType.eObjectiveLensTypeAdvancedASTEM:
                    return ObjectiveLensType.AdvancedASTEM;
                default:
                    throw new ArgumentOutOfRangeException(nameof(objectiveLensType), objectiveLensType, null);
            }
        }
        #endregion

        /// <summary>
        /// Converts the enum from backing component to local enum counterpart.
        /// </summary>
        public static ForcedBlankState ToForcedBlankState(this IomOpt.enSafetyBlankerState blankerState)
        {
            // Each listed branch assigns this variable before it is returned, and the default
            // throws. The result is the same as returning from each case directly.
            ForcedBlankState localBlankState;

            // eSafetyBlankerStateOff gives Off, eSafetyBlankerStateUnblank gives On and
            // eSafetyBlankerStateBlank gives Externally.
            switch (blankerState)
            {
                case IomOpt.enSafetyBlankerState.eSafetyBlankerStateOff:
                    localBlankState = ForcedBlankState.Off;
                    break;
                case IomOpt.enSafetyBlankerState.eSafetyBlankerStateUnblank:
                    localBlankState = ForcedBlankState.On;
                    break;
                case IomOpt.enSafetyBlankerState.eSafetyBlankerStateBlank:
                    localBlankState = ForcedBlankState.Externally;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(blankerState), blankerState, null);
            }

            return localBlankState;
        }

        /// <summary>
        /// Convert sharted ProjectorMode to OMP ProjectorMode
        /// </summary>
        /// <param name="projectorMode"></param>
        public static ProjectionMode ToProjectionMode(this ProjectorMode projectorMode)
        {
            // Never throws: Diffraction gives Diffraction, and every other ProjectorMode value
            // gives Imaging.
            return projectorMode == ProjectorMode.Diffraction ? ProjectionMode.Diffraction : ProjectionMode.Imaging;
        }

        /// <summary>
        /// Convert OMP ProjectorMode to sharted ProjectorMode
        /// </summary>
        /// <param name="projectionMode"></param>
        public static ProjectorMode ToProjectionMode(this ProjectionMode projectionMode)
        {
            // Shares its name with the overload above, and the compiler picks between them by the
            // receiver's type. Imaging gives Imaging, and every other ProjectionMode value gives
            // Diffraction, so neither direction throws.
            return projectionMode == ProjectionMode.Imaging ? ProjectorMode.Imaging : ProjectorMode.Diffraction;
        }

        /// <summary>
        /// Converts enum from backing component to a local type counterpart.
        /// </summary>
        public static ForcedBlankState ToOmpForcedBlankState(this IomOpt.enForcedBlankState forcedBlankState)
        {
            // One-to-one mapping of the three forced-blank states onto the same ForcedBlankState
            // members that ToForcedBlankState uses for the safety blanker.
            switch (forcedBlankState)
            {
                case IomOpt.enForcedBlankState.eForcedBlankOff:
                    return ForcedBlankState.Off;

                case IomOpt.enForcedBlankState.eForcedBlankOn:
                    return ForcedBlankState.On;

                case IomOpt.enForcedBlankState.eForcedBlankExternal:
                    return ForcedBlankState.Externally;

                default:
                    throw new ArgumentOutOfRangeException(nameof(forcedBlankState), forcedBlankState, null);
            }
        }

        #region Biprism
        /// <summary>
        /// Eight-way one-to-one mapping. ToIomBiprismState is its exact inverse, so every listed
        /// state round trips unchanged.
        /// </summary>
        public static BiprismState ToOmpBiprismState(this IomOpt.enBiprismState state)
        {
            switch(state)
            {
                case IomOpt.enBiprismState.eBiprismStateIn:
                    return BiprismState.In;
                case IomOpt.enBiprismState.eBiprismStateMoving:
                    return BiprismState.Moving;
                case IomOpt.enBiprismState.eBiprismStateOut:
                    return BiprismState.Out;
                case IomOpt.enBiprismState.eBiprismStateUnknown:
                    return BiprismState.Unknown;

                case IomOpt.enBiprismState.eBiprismStateAlignedIn:
                    return BiprismState.AlignedIn;
                case IomOpt.enBiprismState.eBiprismStateNotAligned:
                    return BiprismState.NotAligned;
                case IomOpt.enBiprismState.eBiprismStateAlignmentFailed:
                    return BiprismState.AlignmentFailed;
                case IomOpt.enBiprismState.eBiprismStateCloseToBlocking:
                    return BiprismState.CloseToBlocking;

                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }

        /// <summary>
        /// Inverse of ToOmpBiprismState. Any other value, for example an integer cast to
        /// BiprismState, throws.
        /// </summary>
        public static IomOpt.enBiprismState ToIomBiprismState(this BiprismState state)
        {
            switch (state)
            {
                case BiprismState.In:
                    return IomOpt.enBiprismState.eBiprismStateIn;
                case BiprismState.Moving:
                    return IomOpt.enBiprismState.eBiprismStateMoving;
                case BiprismState.Out:
                    return IomOpt.enBiprismState.eBiprismStateOut;
                case BiprismState.Unknown:
                    return IomOpt.enBiprismState.eBiprismStateUnknown;

                case BiprismState.AlignedIn:
                    return IomOpt.enBiprismState.eBiprismStateAlignedIn;
                case BiprismState.NotAligned:
                    return IomOpt.enBiprismState.eBiprismStateNotAligned;
                case BiprismState.AlignmentFailed:
                    return IomOpt.enBiprismState.eBiprismStateAlignmentFailed;
                case BiprismState.CloseToBlocking:
                    return IomOpt.enBiprismState.eBiprismStateCloseToBlocking;

                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }

        /// <summary>
        /// The IomOpt member names are used as they stand. Each of the three voltage states maps to
        /// one OMP member, and ToIomBiprismVoltageState reverses the mapping.
        /// </summary>
        public static BiprismVoltageState ToOmpBiprismVoltageState(this IomOpt.enBiprismVoltageState state)
        {
            switch (state)
            {
                case IomOpt.enBiprismVoltageState.eBiprismVoltageSateEqualOrLessThanZero:
                    return BiprismVoltageState.lessOrEqualZero;
                case IomOpt.enBiprismVoltageState.eBiprismVoltageSateSettable:
                    return BiprismVoltageState.settable;
                case IomOpt.enBiprismVoltageState.eBiprismVoltageSateUnknown:
                    return BiprismVoltageState.unknown;
                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }

        /// <summary>
        /// Inverse of ToOmpBiprismVoltageState. Any other value throws.
        /// </summary>
        public static IomOpt.enBiprismVoltageState ToIomBiprismVoltageState(this BiprismVoltageState state)
        {
            switch (state)
            {
                case BiprismVoltageState.lessOrEqualZero:
                    return IomOpt.enBiprismVoltageState.eBiprismVoltageSateEqualOrLessThanZero;
                case BiprismVoltageState.settable:
                    return IomOpt.enBiprismVoltageState.eBiprismVoltageSateSettable;
                case BiprismVoltageState.unknown:
                    return IomOpt.enBiprismVoltageState.eBiprismVoltageSateUnknown;
                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }

        /// <summary>
        /// eBiprismRotationStateNonLineMode maps to notAllowed, and the other three states map to
        /// their namesakes. ToIomBiprisRotationState reverses all four.
        /// </summary>
        public static BiprismRotationState ToOmpBiprismRotationState(this IomOpt.enBiprismRotationState state)
        {
            switch(state)
            {
                case IomOpt.enBiprismRotationState.eBiprismRotationStateNotAligned:
                    return BiprismRotationState.NotAligned;
                case IomOpt.enBiprismRotationState.eBiprismRotationStateNonLineMode:
                    return BiprismRotationState.notAllowed;
                case IomOpt.enBiprismRotationState.eBiprismRotationStateRotated:
                    return BiprismRotationState.Rotated;
                case IomOpt.enBiprismRotationState.eBiprismRotationStateWithoutAlignment:
                    return BiprismRotationState.WithoutAlignment;
                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }

        /// <summary>
        /// Inverse of ToOmpBiprismRotationState, with notAllowed going back to
        /// eBiprismRotationStateNonLineMode. Any other value throws.
        /// </summary>
        public static IomOpt.enBiprismRotationState ToIomBiprisRotationState(this BiprismRotationState state)
        {
            switch (state)
            {
                case BiprismRotationState.NotAligned:
                    return IomOpt.enBiprismRotationState.eBiprismRotationStateNotAligned;
                case BiprismRotationState.notAllowed:
                    return IomOpt.enBiprismRotationState.eBiprismRotationStateNonLineMode;
                case BiprismRotationState.Rotated:
                    return IomOpt.enBiprismRotationState.eBiprismRotationStateRotated;
                case BiprismRotationState.WithoutAlignment:
                    return IomOpt.enBiprismRotationState.eBiprismRotationStateWithoutAlignment;
                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }
        #endregion
    }
    #endregion Converters
}
