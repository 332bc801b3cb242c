/*
 * Exposes beam AC deflector alignment values through IBeamAcDeflectorAlignments and leaves how
 * each value is obtained to subclasses. A subclass fills in the protected abstract members. Each
 * explicit interface member forwards to one of those members through COMUtils.Try, passing
 * OpticsException and a callback that calls OverrideCOMMessage with the interface member's name.
 * The constructor stores the platform, the instrument and two IOM objects for subclasses to use;
 * this class never reads them itself. GunCrossOver is the only value that can be written through
 * the interface.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// The two type parameters only set the types of IOMOptics and IOMBeamAcDeflectorAlignments,
    /// and both must be reference types.
    /// </summary>
    public abstract class BeamAcDeflectorAlignmentsBase<TIOMIOptics, TIOMIBeamAcDeflectorAlignments> : CacheableModel,
        IBeamAcDeflectorAlignments
        where TIOMIOptics : class
        where TIOMIBeamAcDeflectorAlignments : class
    {
        #region Properties

        /// <summary>
        /// These are the subclass hooks that the explicit interface members read. An exception
        /// thrown by a hook is raised inside the lambda handed to COMUtils.Try, so it reaches that
        /// call before the caller sees it.
        /// </summary>
        protected abstract IAcDeflectorHardwareCorrection HardwareCorrection { get; }
        protected abstract PointD LowerCorrection { get; }
        protected abstract PointD ShiftPivotPoint { get; }
        protected abstract double ScanRotationCorrection { get; }
        protected abstract double UpperAngleXy { get; }
        protected abstract double UpperSensitivityRatioXy { get; }
        protected abstract double IntensityList { get; }
        /// <summary>
        /// This is the only hook with a setter, because the interface exposes GunCrossOver for
        /// writing.
        /// </summary>
        protected abstract double GunCrossOver { get; set; }
        protected abstract double FocusCorrection { get; }

        #endregion

        #region Access

        protected TemApp.OneOmp.Interfaces.IPlatformAccess PlatformAccess { get; }
        protected IInstrument Instrument { get; }
        protected TIOMIOptics IOMOptics { get; }
        protected TIOMIBeamAcDeflectorAlignments IOMBeamAcDeflectorAlignments { get; }

        #endregion

        #region Setup / Teardown

        /// <summary>
        /// Each argument goes through ThrowWhenNull with its own parameter name, and the value
        /// returned is stored. disposeStack is handed to the CacheableModel base constructor.
        /// </summary>
        protected BeamAcDeflectorAlignmentsBase(IDisposeStack disposeStack,
            TemApp.OneOmp.Interfaces.IPlatformAccess platformAccess, IInstrument instrument, TIOMIOptics iomOptics,
            TIOMIBeamAcDeflectorAlignments iomBeamAcDeflectorAlignments) : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMOptics = iomOptics.ThrowWhenNull(nameof(iomOptics));
            IOMBeamAcDeflectorAlignments = iomBeamAcDeflectorAlignments.ThrowWhenNull(nameof(iomBeamAcDeflectorAlignments));
        }

        #endregion
        #region IBeamAcDeflectorAlignments
        #region IAcDeflectorAlignments
        /// <summary>
        /// These members are explicit, so callers reach them only through an interface reference.
        /// The hook runs inside the lambda on every read, and this class keeps no copy of the
        /// value.
        /// </summary>
        IAcDeflectorHardwareCorrection IAcDeflectorAlignments.HardwareCorrection =>
           COMUtils.Try(() => HardwareCorrection, typeof(OpticsException), ex => ex.OverrideCOMMessage(nameof(IAcDeflectorAlignments.HardwareCorrection)));

        PointD IAcDeflectorAlignments.LowerCorrection =>
            COMUtils.Try(() => LowerCorrection, typeof(OpticsException), ex => ex.OverrideCOMMessage(nameof(IAcDeflectorAlignments.LowerCorrection)));

        PointD IAcDeflectorAlignments.ShiftPivotPoint =>
            COMUtils.Try(() => ShiftPivotPoint, typeof(OpticsException), ex => ex.OverrideCOMMessage(nameof(IAcDeflectorAlignments.ShiftPivotPoint)));


        /// <summary>
        /// These members belong to IBeamAcDeflectorAlignments itself, while the three above are
        /// reached through IAcDeflectorAlignments. The interface spells UpperAngleXY and
        /// UpperSensitivityRatioXY with a capital Y, but the hooks use Xy.
        /// </summary>
        double IBeamAcDeflectorAlignments.ScanRotationCorrection =>
            COMUtils.Try(() => ScanRotationCorrection, typeof(OpticsException), ex => ex.OverrideCOMMessage(nameof(IBeamAcDeflectorAlignments.ScanRotationCorrection)));

        double IBeamAcDeflectorAlignments.UpperAngleXY =>
            COMUtils.Try(() => UpperAngleXy, typeof(OpticsException), ex => ex.OverrideCOMMessage(nameof(IBeamAcDeflectorAlignments.UpperAngleXY)));

        double IBeamAcDeflectorAlignments.UpperSensitivityRatioXY =>
            COMUtils.Try(() => UpperSensitivityRatioXy, typeof(OpticsException), ex => ex.OverrideCOMMessage(nameof(IBeamAcDeflectorAlignments.UpperSensitivityRatioXY)));

        double IBeamAcDeflectorAlignments.IntensityList =>
            COMUtils.Try(() => IntensityList, typeof(OpticsException), ex => ex.OverrideCOMMessage(nameof(IBeamAcDeflectorAlignments.IntensityList)));

        /// <summary>
        /// The getter and the setter both pass the name GunCrossOver to OverrideCOMMessage, so the
        /// name alone does not tell a failed read from a failed write.
        /// </summary>
        double IBeamAcDeflectorAlignments.GunCrossOver
        {
            get => COMUtils.Try(() => GunCrossOver, typeof(OpticsException), ex => ex.OverrideCOMMessage(nameof(IBeamAcDeflectorAlignments.GunCrossOver)));
            set => COMUtils.Try(() => GunCrossOver = value, typeof(OpticsException), ex => ex.OverrideCOMMessage(nameof(IBeamAcDeflectorAlignments.GunCrossOver)));
        }

        double IBeamAcDeflectorAlignments.FocusCorrection =>
            COMUtils.Try(() => FocusCorrection, typeof(OpticsException), ex => ex.OverrideCOMMessage(nameof(IBeamAcDeflectorAlignments.FocusCorrection)));
        #endregion IAcDeflectorAlignments
        #endregion IBeamAcDeflectorAlignments
    }
}
