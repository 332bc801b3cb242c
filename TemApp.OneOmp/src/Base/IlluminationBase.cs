/*
 * Exposes a microscope's illumination settings through the IIllumination interface, leaving the
 * hardware-specific work to subclasses. A derived class supplies a column object and an optics
 * object of its chosen types and implements the protected abstract members; the explicit interface
 * members below only forward to them. Every forwarded call runs inside COMUtils.Try, which is
 * given the IlluminationException type and a callback that hands the exception and the member's
 * name to ErrorCodes.OverrideCOMMessage. The base class adds no state or checks of its own beyond
 * the constructor's null checks and the logger it creates.
 */
using System.Drawing;

using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using Rendario.SharedObjects;
using Rendario.Types;

using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;
using IlluminationMode = Rendario.Applications.Common.Omp.Interface.IlluminationMode;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Generic over the column and optics object types so each derived class keeps its own strongly
    /// typed handles. The class constraints keep both arguments reference types, so the
    /// constructor's null checks apply to them. Interface members are implemented explicitly, so
    /// callers reach them only through IIllumination, while subclasses work with the protected
    /// abstract members.
    /// </summary>
    public abstract class IlluminationBase<TIOMIColumn, TIOMIOptics> : CacheableModel, IIllumination
        where TIOMIColumn : class
        where TIOMIOptics : class
    {
        #region Properties

        /// <summary>
        /// Created once in the constructor and never replaced, so derived classes can log from any
        /// member.
        /// </summary>
        protected ILogMessage Log { get; }

        /// <summary>
        /// Stored after a null check; derived classes use it for platform-level access.
        /// </summary>
        protected IPlatformAccess PlatformAccess { get; }

        protected IInstrument Instrument { get; }

        /// <summary>
        /// Handle of the caller-chosen column type; never null once construction finishes.
        /// </summary>
        protected TIOMIColumn IOMColumn { get; }

        /// <summary>
        /// Handle of the caller-chosen optics type; never null once construction finishes, like
        /// IOMColumn.
        /// </summary>
        protected TIOMIOptics IOMOptics { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor receives disposeStack before any of this body runs; only the four
        /// later arguments are null-checked here.
        /// </summary>
        protected IlluminationBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument,
            TIOMIColumn iomColumn, TIOMIOptics iomOptics)
            : base(disposeStack)
        {
            // ThrowWhenNull returns its argument, so each check and assignment share one line; the
            // first null argument throws and stops construction, leaving Log unset.
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMColumn = iomColumn.ThrowWhenNull(nameof(iomColumn));
            IOMOptics = iomOptics.ThrowWhenNull(nameof(iomOptics));

            // GetType() gives the runtime type, so log entries carry the concrete subclass rather
            // than this abstract base.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        #endregion

        #region Abstract members

        /// <summary>
        /// Each abstract member below holds the real behaviour for one IIllumination member; the
        /// explicit implementations further down only add the COMUtils.Try wrapper around them.
        /// </summary>
        protected abstract SizeF BeamShift { get; set; }

        protected abstract SizeF BeamAlignmentShift { get; set; }

        protected abstract uint SpotSizeIndex { get; set; }

        protected abstract double Intensity { get; set; }

        /// <summary>
        /// Read-only report; nothing in this base class checks it before IsIntensityZoomEnabled is
        /// set.
        /// </summary>
        protected abstract bool IsIntensityZoomAllowed { get; }

        protected abstract bool IsIntensityZoomEnabled { get; set; }

        protected abstract double IlluminatedAreaDiameter { get; set; }

        /// <summary>
        /// Together with IlluminatedAreaDiameterMax this reports a range; the base class does not
        /// clamp values given to the IlluminatedAreaDiameter setter.
        /// </summary>
        protected abstract double IlluminatedAreaDiameterMin { get; }

        protected abstract double IlluminatedAreaDiameterMax { get; }

        protected abstract SizeF BeamAlignmentTilt { get; set; }

        protected abstract SizeF BeamTiltPivotPoint { get; set; }

        protected abstract SizeF BeamShiftPivotPoint { get; set; }

        protected abstract SizeF BeamDeflectionPerpendicularCorrection { get; set; }

        protected abstract SizeF BeamLowerCorrection { get; set; }

        protected abstract double BeamConvergence { get; set; }

        /// <summary>
        /// Read-only range reported next to BeamConvergence; the base class does not clamp writes
        /// to BeamConvergence against it.
        /// </summary>
        protected abstract RangeData<double> BeamConvergenceRange { get; }

        protected abstract ProbeMode ProbeMode { get; set; }

        protected abstract IlluminationMode IlluminationMode { get; set; }

        protected abstract CondenserMode CondenserMode { get; set; }

        protected abstract CondenserSubMode CondenserSubMode { get; set; }

        protected abstract double StemMagnification { get; set; }

        /// <summary>
        /// Kept unsigned here even though IIllumination exposes it as int; the conversion happens
        /// in the explicit property.
        /// </summary>
        protected abstract uint StemMagnificationIndex { get; set; }

        protected abstract bool HasCondenserStigmator { get; }

        protected abstract PointD CondenserStigmator { get; set; }

        protected abstract double CondenserCalibration { get; }

        /// <summary>
        /// One method serves every aperture; the C1, C2, C3, objective and SA size properties on
        /// the interface all call it with a fixed id.
        /// </summary>
        protected abstract double GetApertureSize(ApertureMechanismId id);

        protected abstract string GetApertureName(ApertureMechanismId id);

        protected abstract double C3ImageDistParallel { get; }

        protected abstract double C3ImageDistParallelOffset { get; set; }

        protected abstract double MiniCondenser { get; set; }

        protected abstract double StemIntensity { get; set; }

        protected abstract double C2LensPercentage { get; }

        protected abstract double C3LensPercentage { get; }

        /// <summary>
        /// Read-only; the base class does not relate it to Intensity.
        /// </summary>
        protected abstract double IntensityForMinimalProbe { get; }

        protected abstract double IntensityListValue { get; set; }

        protected abstract C2CrossoverMode C2Crossover { get; set; }

        protected abstract Vector AlignGunTilt { get; set; }

        protected abstract Vector AlignGunShift { get; set; }

        protected abstract Vector GunTiltPivotPoint { get; set; }

        protected abstract bool IsIntensityFocusAvailable { get; }

        protected abstract double IntensityFocus { get; set; }

        /// <summary>
        /// Spelled DeFocus here but Defocus on the interface; the explicit members map one name
        /// onto the other.
        /// </summary>
        protected abstract bool IsIntensityDeFocusAvailable { get; }

        protected abstract double IntensityDeFocus { get; set; }

        protected abstract void ResetIntensityDefocus();

        protected abstract Vector SpotList { get; set; }

        protected abstract StemFocusMechanism StemFocusStrategy { get; set; }

        protected abstract bool HasGunStigmator { get; }

        protected abstract PointD GunStigmator { get; set; }

        protected abstract bool SupportsBeamDiameterFromIntensity { get; }

        /// <summary>
        /// Only meaningful for callers as far as SupportsBeamDiameterFromIntensity allows; the base
        /// class does not check that flag before calling this.
        /// </summary>
        protected abstract double GetBeamDiameterFromIntensity(Optics opticsSettings);

        /// <summary>
        /// Feeds both GetSpotSizeRange overloads of the interface.
        /// </summary>
        protected abstract RangeData<int> GetSpotSizeRange();

        protected abstract void ChangeStemIntensity(double intensityChange);

        /// <summary>
        /// The mechanism argument selects how defocus is applied; the single-argument overloads
        /// leave that choice to the derived class.
        /// </summary>
        protected abstract void SetStemDeFocus(double value, StemFocusMechanism mechanism);

        protected abstract double GetStemDeFocus(StemFocusMechanism mechanism);

        protected abstract void SetStemDeFocus(double value);

        protected abstract double GetStemDeFocus();

        protected abstract void SetStemFocus(double value);

        protected abstract double GetStemFocus();

        #endregion

        #region IIllumination implementation

        #region Basic Settings

        /// <summary>
        /// Each explicit property follows this shape: the getter and setter run the abstract member
        /// inside COMUtils.Try, and nameof supplies the member name used for the error text.
        /// </summary>
        SizeF IIllumination.BeamShift
        {
            get => COMUtils.Try(() => BeamShift, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamShift)));
            set => COMUtils.Try(() => BeamShift = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamShift)));
        }

        SizeF IIllumination.BeamAlignmentShift
        {
            get => COMUtils.Try(() => BeamAlignmentShift, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamAlignmentShift)));
            set => COMUtils.Try(() => BeamAlignmentShift = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamAlignmentShift)));
        }

        /// <summary>
        /// SpotSizeIndex is unsigned on both sides, so no conversion is needed, unlike
        /// StemMagnificationIndex.
        /// </summary>
        uint IIllumination.SpotSizeIndex
        {
            get => COMUtils.Try(() => SpotSizeIndex, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(SpotSizeIndex)));
            set => COMUtils.Try(() => SpotSizeIndex = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(SpotSizeIndex)));
        }

        double IIllumination.Intensity
        {
            get => COMUtils.Try(() => Intensity, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(Intensity)));
            set => COMUtils.Try(() => Intensity = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(Intensity)));
        }

        #region Intensity Zoom

        /// <summary>
        /// Read-only interface members have only a getter, which is wrapped the same way.
        /// </summary>
        bool IIllumination.IsIntensityZoomAllowed => COMUtils.Try(() => IsIntensityZoomAllowed, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IsIntensityZoomAllowed)));

        bool IIllumination.IsIntensityZoomEnabled
        {
            get => COMUtils.Try(() => IsIntensityZoomEnabled, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IsIntensityZoomEnabled)));
            // Enabling zoom is forwarded whatever IsIntensityZoomAllowed reports; any refusal must
            // come from the derived class.
            set => COMUtils.Try(() => IsIntensityZoomEnabled = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IsIntensityZoomEnabled)));
        }

        double IIllumination.IlluminatedAreaDiameter
        {
            get => COMUtils.Try(() => IlluminatedAreaDiameter, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IlluminatedAreaDiameter)));
            // Values are passed through unchanged; staying within IlluminatedAreaDiameterMin and
            // IlluminatedAreaDiameterMax is the derived class's concern.
            set => COMUtils.Try(() => IlluminatedAreaDiameter = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IlluminatedAreaDiameter)));
        }

        double IIllumination.IlluminatedAreaDiameterMin => COMUtils.Try(() => IlluminatedAreaDiameterMin, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IlluminatedAreaDiameterMin)));

        double IIllumination.IlluminatedAreaDiameterMax => COMUtils.Try(() => IlluminatedAreaDiameterMax, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IlluminatedAreaDiameterMax)));

        #endregion

        #endregion

        #region Beam Alignment

        SizeF IIllumination.BeamAlignmentTilt
        {
            get => COMUtils.Try(() => BeamAlignmentTilt, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamAlignmentTilt)));
            set => COMUtils.Try(() => BeamAlignmentTilt = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamAlignmentTilt)));
        }

        SizeF IIllumination.BeamTiltPivotPoint
        {
            get => COMUtils.Try(() => BeamTiltPivotPoint, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamTiltPivotPoint)));
            set => COMUtils.Try(() => BeamTiltPivotPoint = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamTiltPivotPoint)));
        }

        SizeF IIllumination.BeamShiftPivotPoint
        {
            get => COMUtils.Try(() => BeamShiftPivotPoint, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamShiftPivotPoint)));
            set => COMUtils.Try(() => BeamShiftPivotPoint = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamShiftPivotPoint)));
        }

        SizeF IIllumination.BeamDeflectionPerpendicularCorrection
        {
            get => COMUtils.Try(() => BeamDeflectionPerpendicularCorrection, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamDeflectionPerpendicularCorrection)));
            set => COMUtils.Try(() => BeamDeflectionPerpendicularCorrection = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamDeflectionPerpendicularCorrection)));
        }

        SizeF IIllumination.BeamLowerCorrection
        {
            get => COMUtils.Try(() => BeamLowerCorrection, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamLowerCorrection)));
            set => COMUtils.Try(() => BeamLowerCorrection = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamLowerCorrection)));
        }

        double IIllumination.BeamConvergence
        {
            get => COMUtils.Try(() => BeamConvergence, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamConvergence)));
            set => COMUtils.Try(() => BeamConvergence = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamConvergence)));
        }

        /// <summary>
        /// The range object comes from the derived class as it is; this wrapper does not copy it or
        /// check it.
        /// </summary>
        RangeData<double> IIllumination.BeamConvergenceRange => COMUtils.Try(() => BeamConvergenceRange, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(BeamConvergenceRange)));

        #endregion

        #region Probe Modes

        ProbeMode IIllumination.ProbeMode
        {
            get => COMUtils.Try(() => ProbeMode, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(ProbeMode)));
            set => COMUtils.Try(() => ProbeMode = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(ProbeMode)));
        }

        IlluminationMode IIllumination.IlluminationMode
        {
            get => COMUtils.Try(() => IlluminationMode, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IlluminationMode)));
            set => COMUtils.Try(() => IlluminationMode = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IlluminationMode)));
        }

        CondenserMode IIllumination.CondenserMode
        {
            get => COMUtils.Try(() => CondenserMode, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(CondenserMode)));
            set => COMUtils.Try(() => CondenserMode = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(CondenserMode)));
        }

        CondenserSubMode IIllumination.CondenserSubMode
        {
            get => COMUtils.Try(() => CondenserSubMode, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(CondenserSubMode)));
            set => COMUtils.Try(() => CondenserSubMode = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(CondenserSubMode)));
        }

        double IIllumination.StemMagnification
        {
            get => COMUtils.Try(() => StemMagnification, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(StemMagnification)));
            set => COMUtils.Try(() => StemMagnification = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(StemMagnification)));
        }

        /// <summary>
        /// The interface uses int while the abstract property uses uint, so both directions cast.
        /// </summary>
        int IIllumination.StemMagnificationIndex
        {
            // Casting uint to int in the default unchecked context wraps values above int.MaxValue
            // to negatives, for example 2147483648 becomes -2147483648.
            get => COMUtils.Try(() => (int)StemMagnificationIndex, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(StemMagnificationIndex)));
            // A negative value wraps in the default unchecked context, for example -1 becomes
            // 4294967295, before the derived setter sees it.
            set => COMUtils.Try(() => StemMagnificationIndex = (uint)value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(StemMagnificationIndex)));
        }

        bool IIllumination.HasCondenserStigmator => COMUtils.Try(() => HasCondenserStigmator, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(HasCondenserStigmator)));

        PointD IIllumination.CondenserStigmator
        {
            get => COMUtils.Try(() => CondenserStigmator, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(CondenserStigmator)));
            set => COMUtils.Try(() => CondenserStigmator = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(CondenserStigmator)));
        }

        double IIllumination.CondenserCalibration => COMUtils.Try(() => CondenserCalibration, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(CondenserCalibration)));

        /// <summary>
        /// No protected counterpart is named C1ApertureSize, so the error text uses the interface
        /// member's name through nameof(IIllumination.C1ApertureSize).
        /// </summary>
        double IIllumination.C1ApertureSize => COMUtils.Try(() => GetApertureSize(ApertureMechanismId.C1), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.C1ApertureSize)));

        /// <summary>
        /// Same routing as C1ApertureSize, with the C2 mechanism id.
        /// </summary>
        double IIllumination.C2ApertureSize => COMUtils.Try(() => GetApertureSize(ApertureMechanismId.C2), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.C2ApertureSize)));

        /// <summary>
        /// Uses the C3 mechanism id; the extra parentheses around the id do not change the call.
        /// </summary>
        double IIllumination.C3ApertureSize => COMUtils.Try(() => GetApertureSize((ApertureMechanismId.C3)), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.C3ApertureSize)));
        /// <summary>
        /// Routes to the same abstract method with the OBJ mechanism id.
        /// </summary>
        double IIllumination.ObjApertureSize => COMUtils.Try(() => GetApertureSize((ApertureMechanismId.OBJ)), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.ObjApertureSize)));

        /// <summary>
        /// Uses the SA mechanism id, the last of the fixed-id aperture properties.
        /// </summary>
        double IIllumination.SaApertureSize => COMUtils.Try(() => GetApertureSize((ApertureMechanismId.SA)), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.SaApertureSize)));

        /// <summary>
        /// Lets callers pass any ApertureMechanismId, including the five covered by the fixed
        /// properties above.
        /// </summary>
        double IIllumination.GetApertureSize(ApertureMechanismId id) => COMUtils.Try(() => GetApertureSize(id), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(GetApertureSize)));

        /// <summary>
        /// Forwards the id unchanged; which names exist per mechanism is decided by the derived
        /// class.
        /// </summary>
        string IIllumination.GetApertureName(ApertureMechanismId id) => COMUtils.Try(() => GetApertureName(id), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(GetApertureName)));

        double IIllumination.C3ImageDistParallel => COMUtils.Try(() => C3ImageDistParallel, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(C3ImageDistParallel)));

        /// <summary>
        /// C3ImageDistParallel is read-only while this offset can be written; the base class does
        /// not tie the two together.
        /// </summary>
        double IIllumination.C3ImageDistParallelOffset
        {
            get => COMUtils.Try(() => C3ImageDistParallelOffset, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(C3ImageDistParallelOffset)));
            set => COMUtils.Try(() => C3ImageDistParallelOffset = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(C3ImageDistParallelOffset)));
        }

        double IIllumination.MiniCondenser
        {
            get => COMUtils.Try(() => MiniCondenser, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(MiniCondenser)));
            set => COMUtils.Try(() => MiniCondenser = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(MiniCondenser)));
        }

        double IIllumination.StemIntensity
        {
            get => COMUtils.Try(() => StemIntensity, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(StemIntensity)));
            set => COMUtils.Try(() => StemIntensity = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(StemIntensity)));
        }

        double IIllumination.C2LensPercentage => COMUtils.Try(() => C2LensPercentage, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(C2LensPercentage)));

        double IIllumination.C3LensPercentage => COMUtils.Try(() => C3LensPercentage, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(C3LensPercentage)));

        double IIllumination.IntensityForMinimalProbe => COMUtils.Try(() => IntensityForMinimalProbe, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IntensityForMinimalProbe)));

        /// <summary>
        /// The interface spells this IntensListValue and the abstract property IntensityListValue;
        /// qualifying nameof with IIllumination makes error messages use the interface spelling.
        /// </summary>
        double IIllumination.IntensListValue
        {
            get => COMUtils.Try(() => IntensityListValue, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.IntensListValue)));
            set => COMUtils.Try(() => IntensityListValue = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.IntensListValue)));
        }

        /// <summary>
        /// The crossover mode is passed straight through in both directions.
        /// </summary>
        C2CrossoverMode IIllumination.C2Crossover
        {
            get => COMUtils.Try(() => C2Crossover, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(C2Crossover)));
            set => COMUtils.Try(() => C2Crossover = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(C2Crossover)));
        }

        #region C2/Align Gun

        /// <summary>
        /// The gun alignment values use Vector rather than SizeF like the beam alignment values;
        /// they are passed through unchanged.
        /// </summary>
        Vector IIllumination.AlignGunTilt
        {
            get => COMUtils.Try(() => AlignGunTilt, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(AlignGunTilt)));
            set => COMUtils.Try(() => AlignGunTilt = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(AlignGunTilt)));
        }

        Vector IIllumination.AlignGunShift
        {
            get => COMUtils.Try(() => AlignGunShift, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(AlignGunShift)));
            set => COMUtils.Try(() => AlignGunShift = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(AlignGunShift)));
        }

        Vector IIllumination.GunTiltPivotPoint
        {
            get => COMUtils.Try(() => GunTiltPivotPoint, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(GunTiltPivotPoint)));
            set => COMUtils.Try(() => GunTiltPivotPoint = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(GunTiltPivotPoint)));
        }
        #endregion

        #region Intensity Zoom

        bool IIllumination.IsIntensityFocusAvailable => COMUtils.Try(() => IsIntensityFocusAvailable, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IsIntensityFocusAvailable)));

        double IIllumination.IntensityFocus
        {
            get => COMUtils.Try(() => IntensityFocus, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IntensityFocus)));
            set => COMUtils.Try(() => IntensityFocus = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IntensityFocus)));
        }

        /// <summary>
        /// Qualified nameof again keeps the interface spelling, Defocus, in error messages, while
        /// the call goes to the DeFocus member.
        /// </summary>
        bool IIllumination.IsIntensityDefocusAvailable => COMUtils.Try(() => IsIntensityDeFocusAvailable, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.IsIntensityDefocusAvailable)));

        /// <summary>
        /// Same mapping as IsIntensityDefocusAvailable, from the Defocus property to the DeFocus
        /// property.
        /// </summary>
        double IIllumination.IntensityDefocus
        {
            get => COMUtils.Try(() => IntensityDeFocus, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.IntensityDefocus)));
            set => COMUtils.Try(() => IntensityDeFocus = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.IntensityDefocus)));

        }

        /// <summary>
        /// A void action is wrapped like the property accessors; the message uses the abstract
        /// method's name, which matches the interface name here.
        /// </summary>
        void IIllumination.ResetIntensityDefocus() => COMUtils.Try(() => ResetIntensityDefocus(), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(ResetIntensityDefocus)));


        #endregion

        #endregion

        #region Spot List (STEM)

        /// <summary>
        /// The whole spot list moves as one Vector in each direction.
        /// </summary>
        Vector IIllumination.SpotList
        {
            get => COMUtils.Try(() => SpotList, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(SpotList)));
            set => COMUtils.Try(() => SpotList = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(SpotList)));
        }

        #endregion

        #region Spot Size (from intensity)

        /// <summary>
        /// Only the mechanism setting is stored here; the single-argument defocus calls do not read
        /// it in this base class.
        /// </summary>
        StemFocusMechanism IIllumination.StemFocusStrategy
        {
            get => COMUtils.Try(() => StemFocusStrategy, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(StemFocusStrategy)));
            set => COMUtils.Try(() => StemFocusStrategy = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(StemFocusStrategy)));
        }

        bool IIllumination.HasGunStigmator => COMUtils.Try(() => HasGunStigmator, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(HasGunStigmator)));

        /// <summary>
        /// HasGunStigmator is reported separately; the base class forwards reads and writes to
        /// GunStigmator whatever it returns.
        /// </summary>
        PointD IIllumination.GunStigmator
        {
            get => COMUtils.Try(() => GunStigmator, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(GunStigmator)));
            set => COMUtils.Try(() => GunStigmator = value, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(GunStigmator)));
        }

        /// <summary>
        /// Splits the range into two out values for callers that cannot take a RangeData; only
        /// fetching the range runs inside COMUtils.Try, and the two assignments follow it. For a
        /// range of 1 to 11, minValue becomes 1 and maxValue becomes 11.
        /// </summary>
        void IIllumination.GetSpotSizeRange(out int minValue, out int maxValue)
        {
            var range = COMUtils.Try(() => GetSpotSizeRange(), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(GetSpotSizeRange)));
            minValue = range.Minimum;
            maxValue = range.Maximum;
        }

        /// <summary>
        /// Same abstract call as the out-parameter overload, but it returns the range object
        /// itself.
        /// </summary>
        RangeData<int> IIllumination.GetSpotSizeRange() => COMUtils.Try(() => GetSpotSizeRange(), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(GetSpotSizeRange)));

        /// <summary>
        /// The argument reaches the derived class unchanged; how it relates to the StemIntensity
        /// property is up to that class.
        /// </summary>
        void IIllumination.ChangeStemIntensity(double intensityChange) => COMUtils.Try(() => ChangeStemIntensity(intensityChange), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(ChangeStemIntensity)));


        /// <summary>
        /// The interface spells these methods Defocus and the abstract ones DeFocus; the qualified
        /// nameof keeps the interface spelling in errors.
        /// </summary>
        void IIllumination.SetStemDefocus(double value, StemFocusMechanism mechanism) => COMUtils.Try(() => SetStemDeFocus(value, mechanism), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.SetStemDefocus)));

        /// <summary>
        /// Reads the defocus for an explicit mechanism, the counterpart of the two-argument
        /// SetStemDefocus.
        /// </summary>
        double IIllumination.GetStemDefocus(StemFocusMechanism mechanism) => COMUtils.Try(() => GetStemDeFocus(mechanism), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.GetStemDefocus)));

        /// <summary>
        /// Overload without a mechanism; it calls the one-argument abstract SetStemDeFocus, so the
        /// mechanism used is whatever the derived class chooses.
        /// </summary>
        void IIllumination.SetStemDefocus(double value) => COMUtils.Try(() => SetStemDeFocus(value), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.SetStemDefocus)));

        /// <summary>
        /// Counterpart of the single-argument SetStemDefocus, again with no mechanism passed.
        /// </summary>
        double IIllumination.GetStemDefocus() => COMUtils.Try(() => GetStemDeFocus(), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IIllumination.GetStemDefocus)));

        /// <summary>
        /// Focus has one set/get pair with no mechanism overloads, unlike defocus.
        /// </summary>
        void IIllumination.SetStemFocus(double value) => COMUtils.Try(() => SetStemFocus(value), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(SetStemFocus)));

        double IIllumination.GetStemFocus() => COMUtils.Try(() => GetStemFocus(), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(GetStemFocus)));

        /// <summary>
        /// Reported separately from GetBeamDiameterFromIntensity; calling that method does not
        /// consult this flag here.
        /// </summary>
        bool IIllumination.SupportsBeamDiameterFromIntensity => COMUtils.Try(() => SupportsBeamDiameterFromIntensity, typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(SupportsBeamDiameterFromIntensity)));

        /// <summary>
        /// The interface parameter is named optics and the abstract one opticsSettings; the value
        /// is passed on unchanged.
        /// </summary>
        double IIllumination.GetBeamDiameterFromIntensity(Optics optics) => COMUtils.Try(() => GetBeamDiameterFromIntensity(optics), typeof(IlluminationException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(GetBeamDiameterFromIntensity)));

        #endregion

        #endregion
    }

}
