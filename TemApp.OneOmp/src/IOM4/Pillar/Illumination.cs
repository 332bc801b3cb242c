/*
 * Adapts the generic illumination API of IlluminationBase to a column and optics object pair. Each
 * property reads or writes one value on the optics, on its lens, deflector and stigmator
 * collections, or on the column mode. Mode-type members (zoom, probe, illumination, condenser, C2
 * crossover) use read-modify-write: they fetch the column mode, edit some fields and write the
 * whole mode back with SetColumnMode, so fields they don't touch keep their current values. Vector
 * setters wrap the value with ToCoordinateFloat in a using scope, so the wrapper is disposed right
 * after the assignment. STEM focus and defocus members choose an objective or intensity path from
 * the focus strategy and retry the intensity path when the objective call throws.
 */
using System;
using System.Linq;

using System.Drawing;

using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Extensions;

using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Common.gen;
using Rendario.SharedObjects;

using IomOpticsRCW;

using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;

using IDcDeflectorAlignments3 = IomOpticsAlignmentsRCW.IDcDeflectorAlignments3;
using IBeamDcDeflectorAlignments3 = IomOpticsAlignmentsRCW.IBeamDcDeflectorAlignments3;
using IGunDcDeflectorAlignments3 = IomOpticsAlignmentsRCW.IGunDcDeflectorAlignments3;
using IOpticsAlignments3 = IomOpticsAlignmentsRCW.IOpticsAlignments3;
using CondenserLensSystem = Rendario.Applications.Common.Omp.Interface.CondenserLensSystem;
using Rendario.Types;
using Rendario.Applications.Common.Types;
using IlluminationMode = Rendario.Applications.Common.Omp.Interface.IlluminationMode;


namespace TemApp.OneOmp.IOM4.Pillar
{
    public class Illumination : IlluminationBase<IColumn2_5, IOptics3>
    {
        /// <summary>
        /// Last field-of-view X written to the log by LogFieldOfView; it starts at 0 and stops
        /// repeated StemMagnification reads with an unchanged field of view from logging the same
        /// line again.
        /// </summary>
        private double LastFovVectorX { get; set; }

        /// <summary>
        /// The collections and alignments below are cast once in the constructor. The lenses and
        /// deflectors taken from them are looked up again on every access.
        /// </summary>
        protected IStigmatorCollection IOMIStigmatorCollection { get; }

        protected IDeflectorCollection2 IOMIDeflectorCollection2 { get; }

        protected ILensCollection IOMILensCollection { get; }

        protected IOpticsAlignments3 IOMIOpticsAlignments3 { get; }

        /// <summary>
        /// Cast from the optics' StemFocus on every access. Every STEM focus, defocus and
        /// intensity-defocus member below goes through it.
        /// </summary>
        protected IStemFocus3 IOMIStemFocus3 => IOMOptics.StemFocus.As<IStemFocus3>();

        /// <summary>
        /// Indexed by enDeflector.BEAM on each access. The string argument labels the ThrowWhenNull
        /// check for this lookup.
        /// </summary>
        protected IBeamDcDeflector3 IOMBeamDcDeflector3 => IOMIDeflectorCollection2[enDeflector.BEAM].As<IBeamDcDeflector3>().ThrowWhenNull("IOMBeamDcDeflector3");

        protected IC2Lens IOMC2Lens => IOMILensCollection[enLens.C2].As<IC2Lens>().ThrowWhenNull("IOMC2Lens");

        protected IC3Lens IOMC3Lens => IOMILensCollection[enLens.C3].As<IC3Lens>().ThrowWhenNull("IOMC3Lens");

        protected IMiniCondenserLens IOMMiniCondenserLens => IOMILensCollection[enLens.MINICONDENSOR].As<IMiniCondenserLens>().ThrowWhenNull("IOMMiniCondenserLens");

        protected IGunDcDeflector2 IOMGunDcDeflector2 => IOMIDeflectorCollection2[enDeflector.GUN].As<IGunDcDeflector2>().ThrowWhenNull("IOMIGunDcDeflector2");

        /// <summary>
        /// Callers edit the returned mode object and hand it back to SetColumnMode. An edit has no
        /// effect on the column until that call.
        /// </summary>
        protected IColumnMode2 GetColumnMode()
        {
            return IOMColumn.GetMode().As<IColumnMode2>().ThrowWhenNull("GetColumnMode");
        }

        /// <summary>
        /// Writes back a whole mode object previously returned by GetColumnMode, including any
        /// fields the caller edited.
        /// </summary>
        protected void SetColumnMode(IColumnMode2 mode)
        {
            IOMColumn.SetMode(mode);
        }

        /// <summary>
        /// The optics store the index as int and this property exposes it as uint. Both casts are
        /// unchecked, so the index is expected to be non-negative.
        /// </summary>
        protected override uint SpotSizeIndex
        {
            get => (uint)IOMOptics.SpotSizeIndex;
            set => IOMOptics.SpotSizeIndex = (int)value;
        }

        protected override double Intensity
        {
            get => IOMOptics.Intensity;
            set => IOMOptics.Intensity = value;
        }

        /// <summary>
        /// With three condenser lenses, zoom is allowed only in parallel condenser mode, read
        /// through the instrument's illumination rather than this class's own CondenserMode. Every
        /// other lens system defers to the column's ZoomModeAvailable flag.
        /// </summary>
        protected override bool IsIntensityZoomAllowed => Instrument.Configuration.CondenserLensSystem == CondenserLensSystem.ThreeCondenserLenses
            ? Instrument.Column.Optics.Illumination.CondenserMode == CondenserMode.Parallel
            : IOMColumn.ZoomModeAvailable;

        protected override bool IsIntensityZoomEnabled
        {
            // True only for TECNAI_BEAM_ZOOM; any other zoom mode reads as disabled.
            get => GetColumnMode().ZoomMode == enZoomMode.TECNAI_BEAM_ZOOM;
            // Writing false sets TECNAI_NONE, so whatever other zoom mode was active is replaced.
            set
            {
                var mode = GetColumnMode();
                mode.ZoomMode = value ? enZoomMode.TECNAI_BEAM_ZOOM : enZoomMode.TECNAI_NONE;
                SetColumnMode(mode);
            }
        }

        /// <summary>
        /// In convergent condenser mode the diameter reads as 0, and the setter throws instead of
        /// writing. In every other mode both directions pass straight through to the optics.
        /// </summary>
        protected override double IlluminatedAreaDiameter
        {
            get
            {
                if (Instrument.Column.Optics.Illumination.CondenserMode == CondenserMode.Convergent) return 0;
                return IOMOptics.IlluminatedAreaDiameter;
            }
            set
            {
                if (Instrument.Column.Optics.Illumination.CondenserMode == CondenserMode.Convergent)
                    throw new IlluminationException("Not possible to set illuminated area diameter in 2 condenser mode.");
                IOMOptics.IlluminatedAreaDiameter = value;
            }
        }

        /// <summary>
        /// These limits are the parallel-beam bounds, which fits the diameter having a value only
        /// outside convergent mode.
        /// </summary>
        protected override double IlluminatedAreaDiameterMin => IOMOptics.MinimumIlluminatedAreaDiameterForParallelBeam;

        protected override double IlluminatedAreaDiameterMax => IOMOptics.MaximumIlluminatedAreaDiameterForParallelBeam;

        /// <summary>
        /// The beam tilt and shift pivots, the lower correction and the alignment tilt and shift
        /// all reach through the beam deflector's alignments into the nested DC deflector
        /// alignments.
        /// </summary>
        protected override SizeF BeamTiltPivotPoint
        {
            get => IOMBeamDcDeflector3.Alignments.As<IBeamDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().TiltPivotPoint.ToSizeF(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMBeamDcDeflector3.Alignments.As<IBeamDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().TiltPivotPoint = coordinateFloat.Object;
            }
        }

        protected override SizeF BeamShiftPivotPoint
        {
            get => IOMBeamDcDeflector3.Alignments.As<IBeamDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().ShiftPivotPoint.ToSizeF(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMBeamDcDeflector3.Alignments.As<IBeamDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().ShiftPivotPoint = coordinateFloat.Object;
            }
        }

        /// <summary>
        /// Unlike the pivot points, this correction sits directly on the beam deflector alignments
        /// and not on the nested DC deflector alignments.
        /// </summary>
        protected override SizeF BeamDeflectionPerpendicularCorrection
        {
            get => IOMBeamDcDeflector3.Alignments.As<IBeamDcDeflectorAlignments3>().PerpendicularCorrection.ToSizeF(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMBeamDcDeflector3.Alignments.As<IBeamDcDeflectorAlignments3>().PerpendicularCorrection = coordinateFloat.Object;
            }
        }

        protected override SizeF BeamLowerCorrection
        {
            get => IOMBeamDcDeflector3.Alignments.As<IBeamDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().LowerCorrection.ToSizeF(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMBeamDcDeflector3.Alignments.As<IBeamDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().LowerCorrection = coordinateFloat.Object;
            }
        }

        /// <summary>
        /// Beam convergence maps onto the optics' probe convergence semi-angle. Its range comes
        /// from the optics and is converted to RangeData.
        /// </summary>
        protected override double BeamConvergence
        {
            get => IOMOptics.ProbeConvergenceSemiAngle;
            set => IOMOptics.ProbeConvergenceSemiAngle = value;
        }

        protected override RangeData<double> BeamConvergenceRange => IOMOptics.ProbeConvergenceSemiAngleRange.ToRangeData();

        protected override ProbeMode ProbeMode
        {
            // Re-reads the column mode on every call, and MiniCondenser depends on this value for
            // its sign.
            get => GetColumnMode().ProbeMode.ToOmpProbeMode();
            set
            {
                var illuminationMode = GetColumnMode();
                illuminationMode.ProbeMode = value.ToIomProbeMode();
                SetColumnMode(illuminationMode);
            }
        }

        /// <summary>
        /// The getter builds the mode from IlluminationMode and IlluminationFreeSubMode only. The
        /// setter writes all three fields, including IlluminationProbeSubMode, from the tuple that
        /// ToIomIlluminationMode returns.
        /// </summary>
        protected override IlluminationMode IlluminationMode
        {
            get
            {
                var mode = GetColumnMode();
                return OpticsConversions.ToOmpIlluminationMode(mode.IlluminationMode, mode.IlluminationFreeSubMode);
            }
            set
            {
                var mode = GetColumnMode();
                (mode.IlluminationMode, mode.IlluminationProbeSubMode, mode.IlluminationFreeSubMode) = value.ToIomIlluminationMode();
                SetColumnMode(mode);
            }
        }

        /// <summary>
        /// A one-lens system always reports Convergent. On such a system, setting Convergent does
        /// nothing and any other value throws. Other systems derive the mode from the free
        /// sub-mode.
        /// </summary>
        protected override CondenserMode CondenserMode
        {
            get => Instrument.Configuration.CondenserLensSystem == CondenserLensSystem.OneCondenserLens
                ? Rendario.Applications.Common.Omp.Interface.CondenserMode.Convergent
                : GetColumnMode().IlluminationFreeSubMode.ToOmpCondenserMode();
            set
            {
                if (Instrument.Configuration.CondenserLensSystem == CondenserLensSystem.OneCondenserLens)
                {
                    if (value != Rendario.Applications.Common.Omp.Interface.CondenserMode.Convergent)
                        throw new IlluminationException($"Unsupported condenser mode '{value}'.");
                    return;
                }
                var illuminationMode = GetColumnMode();
                (illuminationMode.IlluminationMode, illuminationMode.IlluminationProbeSubMode, illuminationMode.IlluminationFreeSubMode) = value.ToIomCondenserMode(illuminationMode);
                SetColumnMode(illuminationMode);
            }
        }

        /// <summary>
        /// Same pattern as CondenserMode: a one-lens system reports Off, and setting anything but
        /// Off throws. Other systems convert using the current column operating mode.
        /// </summary>
        protected override CondenserSubMode CondenserSubMode
        {
            get => Instrument.Configuration.CondenserLensSystem == CondenserLensSystem.OneCondenserLens
                ? Rendario.Applications.Common.Omp.Interface.CondenserSubMode.Off
                : GetColumnMode().IlluminationFreeSubMode.ToOmpCondenserSubMode();
            set
            {
                if (Instrument.Configuration.CondenserLensSystem == CondenserLensSystem.OneCondenserLens)
                {
                    if (value != Rendario.Applications.Common.Omp.Interface.CondenserSubMode.Off)
                        throw new IlluminationException("Not possible to switch off/on C2 or C3 lens on a two lens system");
                    return;
                }
                var illuminationMode = GetColumnMode();
                (illuminationMode.IlluminationMode, illuminationMode.IlluminationProbeSubMode, illuminationMode.IlluminationFreeSubMode) = value.ToIomCondenserSubMode(illuminationMode.ColumnOperatingMode);
                SetColumnMode(illuminationMode);
            }
        }

        /// <summary>
        /// In low-mag projector mode the projection magnification is returned. In every other mode
        /// the magnification is MagnificationFovFactor divided by the field-of-view X, so doubling
        /// X halves the result. An X of 0 gives infinity under double division.
        /// </summary>
        protected override double StemMagnification
        {
            get
            {
                var illuminationMode = GetColumnMode();
                if (illuminationMode.ProjectorMode == enProjectorMode.TECNAI_LOWMAG_MODE)
                    return Instrument.Column.Optics.Projection.Magnification;

                var fieldOfView = IOMOptics.NominalFullScanFieldOfView.ToVector(true);
                var magnification = Constants.MagnificationFovFactor / fieldOfView.X;

                LogFieldOfView(fieldOfView, magnification);
                
                return magnification;
            }
            // Writes only in high-mag projector mode and silently ignores every other mode. The
            // field of view is square, 0.1 / value on both axes, so a value of 100000 gives 1e-6
            // for x and y. A value of 0 yields infinity.
            set
            {
                var illuminationMode = GetColumnMode();
                if (illuminationMode.ProjectorMode != enProjectorMode.TECNAI_HIGHMAG_MODE) return;

                var fieldOfView = new CoordinateFloatClass { x = 0.1 / value };
                fieldOfView.y = fieldOfView.x;

                IOMOptics.NominalFullScanFieldOfView = fieldOfView;
                // The COM object created above is released explicitly after the optics have taken
                // it.
                fieldOfView.ReleaseCOMInstance();
            }
        }

        /// <summary>
        /// The index has meaning only in low-mag projector mode. Outside that mode the getter
        /// returns 0 and the setter does nothing.
        /// </summary>
        protected override uint StemMagnificationIndex
        {
            get
            {
                var illuminationMode = GetColumnMode();
                return illuminationMode.ProjectorMode == enProjectorMode.TECNAI_LOWMAG_MODE
                    ? Instrument.Column.Optics.Projection.MagnificationIndex
                    : 0u;
            }
            set
            {
                var illuminationMode = GetColumnMode();
                if (illuminationMode.ProjectorMode == enProjectorMode.TECNAI_LOWMAG_MODE)
                {
                    Instrument.Column.Optics.Projection.MagnificationIndex = value;
                }
            }
        }
        /// <summary>
        /// Detects the stigmator by indexing the collection and treating any exception as absent.
        /// The probe result is handed to base.CacheProperty.
        /// </summary>
        protected override bool HasCondenserStigmator => base.CacheProperty(() =>
        {
            try
            {
                _ = IOMIStigmatorCollection[enStigmator.CONDENSER];
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        });
        /// <summary>
        /// Indexes the condenser stigmator directly, so check HasCondenserStigmator first on
        /// systems that may lack it.
        /// </summary>
        protected override PointD CondenserStigmator
        {
            get => IOMIStigmatorCollection[enStigmator.CONDENSER].InputValue.ToPointD(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMIStigmatorCollection[enStigmator.CONDENSER].InputValue = coordinateFloat.Object;
            }
        }

        protected override double CondenserCalibration => IOMIOpticsAlignments3.CondenserCalibration;

        /// <summary>
        /// Both aperture accessors run the full lookup in GetApertureNameAndSize, so reading name
        /// and size does the lookup twice.
        /// </summary>
        protected override double GetApertureSize(ApertureMechanismId id) => GetApertureNameAndSize(id).Size;

        protected override string GetApertureName(ApertureMechanismId id) => GetApertureNameAndSize(id).Name;

        /// <summary>
        /// Read-only value taken from the C3 lens alignments. The offset below is read and written
        /// on the lens itself.
        /// </summary>
        protected override double C3ImageDistParallel => IOMC3Lens.Alignments.ImageDistanceParallel;

        protected override double C3ImageDistParallelOffset
        {
            get => IOMC3Lens.ImageDistanceParallelOffset;
            set => IOMC3Lens.ImageDistanceParallelOffset = value;
        }

        /// <summary>
        /// In nanoprobe mode the sign is flipped both when reading and when writing, so callers see
        /// one convention across probe modes. For example, a stored -0.3 reads as 0.3 in nanoprobe,
        /// and writing 0.3 stores -0.3.
        /// </summary>
        protected override double MiniCondenser
        {
            get
            {
                var value = IOMMiniCondenserLens.Alignments.InputValue;
                if (ProbeMode == ProbeMode.Nanoprobe)
                    value *= -1;
                return value;
            }
            set
            {
                if (ProbeMode == ProbeMode.Nanoprobe)
                    IOMMiniCondenserLens.Alignments.InputValue = value * -1;
                else
                    IOMMiniCondenserLens.Alignments.InputValue = value;
            }
        }

        /// <summary>
        /// Uses the same intensity-defocus calls as IntensityDeFocus, so the two properties read
        /// and write one shared value.
        /// </summary>
        protected override double StemIntensity
        {
            get => IOMIStemFocus3.GetIntensityDefocus();
            set => IOMIStemFocus3.SetIntensityDefocus(value);
        }

        protected override double C2LensPercentage => IOMC2Lens.OutputValue;

        /// <summary>
        /// A one-lens system has no C3 output to read, so the percentage is 0 and the C3 lens is
        /// never looked up.
        /// </summary>
        protected override double C3LensPercentage => Instrument.Configuration.CondenserLensSystem == CondenserLensSystem.OneCondenserLens ? 0 : IOMC3Lens.OutputValue;

        protected override double IntensityForMinimalProbe => IOMOptics.IntensityForMinimalProbe;

        protected override double IntensityListValue
        {
            get => IOMIOpticsAlignments3.IntensityList;
            set => IOMIOpticsAlignments3.IntensityList = value;
        }

        protected override C2CrossoverMode C2Crossover
        {
            get => GetColumnMode().IlluminationProbeSubMode.ToOmpC2CrossoverMode();
            // Changing the crossover also forces probe illumination mode and turns the free
            // sub-mode off. Setting it therefore switches the column out of any free or condenser
            // sub-mode.
            set
            {
                var mode = GetColumnMode();
                mode.IlluminationMode = enIlluminationMode_e.TECNAI_PROBE_MODE;
                mode.IlluminationFreeSubMode = enIlluminationFreeSubMode.TECNAI_FREE_MODE_OFF;
                mode.IlluminationProbeSubMode = value.ToIomIlluminationProbeSubMode();
                SetColumnMode(mode);
            }
        }

        /// <summary>
        /// The gun tilt, shift and tilt pivot members go through the gun deflector's alignments
        /// into the nested DC deflector alignments.
        /// </summary>
        protected override Vector AlignGunTilt
        {
            get => IOMGunDcDeflector2.Alignments.As<IGunDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().Tilt.ToVector(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMGunDcDeflector2.Alignments.As<IGunDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().Tilt = coordinateFloat.Object;
            }
        }

        protected override Vector AlignGunShift
        {
            get => IOMGunDcDeflector2.Alignments.As<IGunDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().Shift.ToVector(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMGunDcDeflector2.Alignments.As<IGunDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().Shift = coordinateFloat.Object;
            }
        }

        protected override Vector GunTiltPivotPoint
        {
            get => IOMGunDcDeflector2.Alignments.As<IGunDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().TiltPivotPoint.ToVector(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMGunDcDeflector2.Alignments.As<IGunDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().TiltPivotPoint = coordinateFloat.Object;
            }
        }

        /// <summary>
        /// Both focus and defocus through the intensity path are always reported as available here.
        /// </summary>
        protected override bool IsIntensityFocusAvailable => true;

        protected override double IntensityFocus
        {
            get => IOMIStemFocus3.GetRawIntensityFocus();
            set => IOMIStemFocus3.SetRawIntensityFocus(value);
        }

        protected override bool IsIntensityDeFocusAvailable => true;

        protected override double IntensityDeFocus
        {
            get => IOMIStemFocus3.GetIntensityDefocus();
            set => IOMIStemFocus3.SetIntensityDefocus(value);
        }

        protected override void ResetIntensityDefocus() => IOMIStemFocus3.ResetIntensityDefocus();

        /// <summary>
        /// Stored directly on the gun deflector alignments, not on the nested DC deflector
        /// alignments.
        /// </summary>
        protected override Vector SpotList
        {
            get => IOMGunDcDeflector2.Alignments.As<IGunDcDeflectorAlignments3>().SpotList.ToVector(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMGunDcDeflector2.Alignments.As<IGunDcDeflectorAlignments3>().SpotList = coordinateFloat.Object;
            }
        }
        /// <summary>
        /// Read from the column on each access. SetStemFocus, GetStemFocus and the strategy-less
        /// defocus overloads consult it to choose a path.
        /// </summary>
        protected override StemFocusMechanism StemFocusStrategy
        {
            get => IOMColumn.StemFocusStrategy.ToOmpStemFocusMechanism();
            set => IOMColumn.StemFocusStrategy = value.ToIomStemFocusStrategy();
        }
        /// <summary>
        /// Same exception-based probe as HasCondenserStigmator, applied to the gun stigmator.
        /// </summary>
        protected override bool HasGunStigmator => base.CacheProperty(() =>
        {
            try
            {
                _ = IOMIStigmatorCollection[enStigmator.GUN];
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        });
        protected override PointD GunStigmator
        {
            get => IOMIStigmatorCollection[enStigmator.GUN].InputValue.ToPointD(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMIStigmatorCollection[enStigmator.GUN].InputValue = coordinateFloat.Object;
            }
        }

        /// <summary>
        /// Get-only and set to false in the constructor, matching GetBeamDiameterFromIntensity,
        /// which always throws.
        /// </summary>
        protected override bool SupportsBeamDiameterFromIntensity { get; }

        protected override double GetBeamDiameterFromIntensity(Rendario.SharedObjects.Optics opticsSettings)
        {
            throw new NotSupportedException("This feature is supported on TEM 7.13 and higher.");
        }

        /// <summary>
        /// Reads and writes the deflector's RawShift directly, while BeamAlignmentShift goes
        /// through the nested alignments.
        /// </summary>
        protected override SizeF BeamShift
        {
            get => IOMBeamDcDeflector3.RawShift.ToSizeF(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMBeamDcDeflector3.RawShift = coordinateFloat.Object;
            }
        }

        protected override SizeF BeamAlignmentTilt
        {
            get => IOMBeamDcDeflector3.Alignments.As<IBeamDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().Tilt.ToSizeF(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMBeamDcDeflector3.Alignments.As<IBeamDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().Tilt = coordinateFloat.Object;
            }
        }

        protected override SizeF BeamAlignmentShift
        {
            get => IOMBeamDcDeflector3.Alignments.As<IBeamDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().Shift.ToSizeF(true);
            set
            {
                using var coordinateFloat = value.ToCoordinateFloat();
                IOMBeamDcDeflector3.Alignments.As<IBeamDcDeflectorAlignments3>().DcDeflectorAlignments.As<IDcDeflectorAlignments3>().Shift = coordinateFloat.Object;
            }
        }

        /// <summary>
        /// The base constructor runs first and supplies IOMOptics, which the casts below rely on.
        /// </summary>
        public Illumination(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IColumn2_5 iomColumn, IOptics3 iomOptics)
            : base(disposeStack, platformAccess, instrument, iomColumn, iomOptics)
        {
            IOMIStigmatorCollection = IOMOptics.Stigmators.As<IStigmatorCollection>();
            IOMIDeflectorCollection2 = IOMOptics.Deflectors.As<IDeflectorCollection2>();
            IOMILensCollection = IOMOptics.Lenses.As<ILensCollection>();
            IOMIOpticsAlignments3 = IOMOptics.Alignments.As<IOpticsAlignments3>();
            SupportsBeamDiameterFromIntensity = false;
        }

        protected override RangeData<int> GetSpotSizeRange()
        {
            // Passes the optics' min and max spot indices through unchanged as int bounds.
            return new RangeData<int>(IOMOptics.MinSpotSizeIndex, IOMOptics.MaxSpotSizeIndex);
        }

        /// <summary>
        /// Applies a relative change on top of the current intensity defocus. For example, a
        /// current 2.0 and a change of -0.5 write 1.5.
        /// </summary>
        protected override void ChangeStemIntensity(double intensityChange)
        {
            var currentIntensityDefocus = IOMIStemFocus3.GetIntensityDefocus();
            IOMIStemFocus3.SetIntensityDefocus(currentIntensityDefocus + intensityChange);
        }

        /// <summary>
        /// FocusStrategy stands for the column's current strategy, which is read and passed back
        /// through this method. Forced and preferred objective defocus both use the objective path.
        /// Any other value tries the objective path and falls back to intensity defocus when it
        /// throws.
        /// </summary>
        protected override void SetStemDeFocus(double value, StemFocusMechanism focusStrategy)
        {
            switch (focusStrategy)
            {
                case StemFocusMechanism.FocusStrategy:
                    SetStemDeFocus(value, StemFocusStrategy);
                    break;
                case StemFocusMechanism.ObjectiveDefocusForced:
                case StemFocusMechanism.ObjectiveDefocusPreferred:
                    IOMIStemFocus3.SetObjectiveDefocus(value);
                    break;
                case StemFocusMechanism.IntensityDefocus:
                    IOMIStemFocus3.SetIntensityDefocus(value);
                    break;
                default:
                    try
                    {
                        IOMIStemFocus3.SetObjectiveDefocus(value);
                    }
                    catch (Exception e)
                    {
                        Log.Developer2.Exception("Objective defocus is not available in this mode. Falling back to intensity defocus.", e);
                        IOMIStemFocus3.SetIntensityDefocus(value);
                    }
                    break;
            }
        }

        /// <summary>
        /// Mirrors SetStemDeFocus with the same case mapping and the same objective-then-intensity
        /// fallback for unlisted strategies.
        /// </summary>
        protected override double GetStemDeFocus(StemFocusMechanism focusStrategy)
        {
            switch (focusStrategy)
            {
                case StemFocusMechanism.FocusStrategy:
                    return GetStemDeFocus(StemFocusStrategy);
                case StemFocusMechanism.ObjectiveDefocusForced:
                case StemFocusMechanism.ObjectiveDefocusPreferred:
                    return IOMIStemFocus3.GetObjectiveDefocus();
                case StemFocusMechanism.IntensityDefocus:
                    return IOMIStemFocus3.GetIntensityDefocus();
                default:
                    try
                    {
                        return IOMIStemFocus3.GetObjectiveDefocus();
                    }
                    catch (Exception e)
                    {
                        Log.Developer2.Exception("Objective defocus is not available in this mode. Falling back to intensity defocus.", e);
                        return IOMIStemFocus3.GetIntensityDefocus();
                    }
            }
        }

        /// <summary>
        /// Wraps the strategy-driven overload. Any exception from that path causes a second attempt
        /// through intensity defocus.
        /// </summary>
        protected override void SetStemDeFocus(double value)
        {
            try
            {
                SetStemDeFocus(value, StemFocusStrategy);
            }
            catch (Exception e)
            {
                Log.Developer2.Exception("Objective defocus is not available in this mode. Falling back to intensity defocus.", e);
                SetStemDeFocus(value, StemFocusMechanism.IntensityDefocus);
            }
        }

        /// <summary>
        /// Read-side counterpart of the wrapper above, retrying with intensity defocus after any
        /// exception.
        /// </summary>
        protected override double GetStemDeFocus()
        {
            try
            {
                return GetStemDeFocus(StemFocusStrategy);
            }
            catch (Exception e)
            {
                Log.Developer2.Exception("Objective defocus is not available in this mode. Falling back to intensity defocus.", e);
                return GetStemDeFocus(StemFocusMechanism.IntensityDefocus);
            }
        }

        /// <summary>
        /// Sets raw focus rather than defocus. Only the IntensityDefocus strategy picks the
        /// intensity path; every other strategy, including unlisted ones, uses raw objective focus.
        /// Any exception leads to a retry through raw intensity focus.
        /// </summary>
        protected override void SetStemFocus(double value)
        {
            try
            {
                switch (StemFocusStrategy)
                {
                    case StemFocusMechanism.ObjectiveDefocusForced:
                    case StemFocusMechanism.ObjectiveDefocusPreferred:
                        IOMIStemFocus3.SetRawObjectiveFocus(value);
                        break;
                    case StemFocusMechanism.IntensityDefocus:
                        IOMIStemFocus3.SetRawIntensityFocus(value);
                        break;
                    default:
                        IOMIStemFocus3.SetRawObjectiveFocus(value);
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Developer2.Exception("Objective focus is not available in this mode. Falling back to intensity focus.", e);
                IOMIStemFocus3.SetRawIntensityFocus(value);
            }
        }

        /// <summary>
        /// Read-side counterpart of SetStemFocus, with the same mapping and the same intensity
        /// fallback after any exception.
        /// </summary>
        protected override double GetStemFocus()
        {
            try
            {
                switch (StemFocusStrategy)
                {
                    case StemFocusMechanism.ObjectiveDefocusForced:
                    case StemFocusMechanism.ObjectiveDefocusPreferred:
                        return IOMIStemFocus3.GetRawObjectiveFocus();
                    case StemFocusMechanism.IntensityDefocus:
                        return IOMIStemFocus3.GetRawIntensityFocus();
                    default:
                        return IOMIStemFocus3.GetRawObjectiveFocus();
                }
            }
            catch (Exception e)
            {
                Log.Developer2.Exception("Objective focus is not available in this mode. Falling back to intensity focus.", e);
                return IOMIStemFocus3.GetRawIntensityFocus();
            }
        }

        /// <summary>
        /// Logs only when Compare.Double reports that X differs from the last logged value, then
        /// records X so the next identical read stays silent.
        /// </summary>
        private void LogFieldOfView(Vector nominalFullScanFieldOfView, double magnification)
        {
            if (Compare.Double(nominalFullScanFieldOfView.X, LastFovVectorX) == 0)
                return;

            Log.Developer2.Information(nameof(StemMagnification), $"Getting nominal field of view {nominalFullScanFieldOfView.X:G6} results in magnification {magnification:G6}");
            LastFovVectorX = nominalFullScanFieldOfView.X;
        }

        /// <summary>
        /// Returns the default name with size 0 when there are no mechanisms, when a selection
        /// mechanism has no selected aperture, or when the mechanism is not a selection mechanism
        /// or its state is unknown. A round aperture reports its diameter. Any other shape reports
        /// its name with size 0.
        /// </summary>
        private (string Name, double Size) GetApertureNameAndSize(ApertureMechanismId apertureMechanismId)
        {
            var defaultResult = (Constants.DefaultApertureName, 0.0);

            // An empty mechanism list returns the default before any lookup.
            if (Instrument.Column.ApertureMechanisms.Count == 0)
                return defaultResult;
            try
            {
                var mechanism = Instrument.Column.ApertureMechanisms.FirstOrDefault(x => x.Id == apertureMechanismId);
                // A missing mechanism raises an IlluminationException. The catch below handles
                // only ApertureMechanismException.
                if (mechanism == null)
                    throw new IlluminationException($"Could not find aperture mechanism '{apertureMechanismId}'.");
                if (mechanism.Type == ApertureMechanismType.Selection && mechanism.State != ApertureMechanismState.Unknown)
                {
                    var aperture = mechanism.SelectedAperture;
                    if (aperture == null)
                        return defaultResult;

                    double diameter = 0;
                    if (aperture.Type == ApertureType.Round)
                        diameter = aperture.Diameter;
                    return (aperture.Name, diameter);
                }
                return defaultResult;
            }
            catch (ApertureMechanismException exception)
            {
                Log.Developer2.Exception("The diameter and name of the aperture could not be retrieved.", exception);
                return defaultResult;
            }
        }
    }
}
