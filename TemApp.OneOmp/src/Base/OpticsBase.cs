/*
 * Exposes the optics and alignment interfaces through explicit implementations that each forward
 * to a protected abstract member of the same role, leaving the actual behaviour to a derived
 * class. Every interface getter, setter and method runs its target through COMUtils.Try, passing
 * typeof(OpticsException) and a callback that gives ErrorCodes.OverrideCOMMessage the interface
 * member's name, so all calls go through the same error path. Lens normalization is also wrapped
 * in a diagnostics activity, and the conversion matrix is unpacked into four out values. The
 * constructor checks and stores the instrument, platform access and column handle, keeps an
 * optional energy filter, and builds a logger for the concrete type.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Common.gen;
using System;
using System.Diagnostics;
using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// TIOMIColumn only has to be a reference type; the column handle of that type is stored as
    /// IOMColumn. The dispose stack is handed to CacheableModel unchanged.
    /// </summary>
    public abstract class OpticsBase<TIOMIColumn> : CacheableModel, IOptics, IOpticsAlignments where TIOMIColumn : class
    {
        #region implementation of IOptics & IOpticsAlignments

        /// <summary>
        /// Because these members are explicit, callers reach them only through IOptics or
        /// IOpticsAlignments, while derived classes implement only the protected abstract members
        /// below. Each wrapper follows the same pattern: call the abstract member inside
        /// COMUtils.Try, with the interface member's name for the message.
        /// </summary>
        IProjection IOptics.Projection =>
            COMUtils.Try(() => Projection, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.Projection)));

        IIllumination IOptics.Illumination =>
            COMUtils.Try(() => Illumination, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.Illumination)));

        IAberrationFreeImageBeamShift IOptics.AberrationFreeImageBeamShift =>
            COMUtils.Try(() => AberrationFreeImageBeamShift, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.AberrationFreeImageBeamShift)));

        /// <summary>
        /// Both accessors use the same member name in their message override, so a failing get and
        /// a failing set are reported under the same name.
        /// </summary>
        bool IOptics.AutoNormalizeEnabled
        {
            get => COMUtils.Try(() => AutoNormalizeEnabled, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.AutoNormalizeEnabled)));
            // The assignment is wrapped in a lambda so that writing the value also runs inside
            // COMUtils.Try.
            set => COMUtils.Try(() => AutoNormalizeEnabled = value, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.AutoNormalizeEnabled)));
        }

        /// <summary>
        /// The interface member is spelled Energyfilter while the abstract member is EnergyFilter,
        /// and nameof uses the interface spelling, so messages carry "Energyfilter".
        /// </summary>
        IEnergyFilter IOptics.Energyfilter => COMUtils.Try(() => EnergyFilter, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.Energyfilter)));

        IProbeCorrector IOptics.ProbeCorrector => COMUtils.Try(() => ProbeCorrector, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.ProbeCorrector)));

        double IOptics.C3ImageDistanceParallelOffset
        {
            get => COMUtils.Try(() => C3ImageDistanceParallelOffset, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.C3ImageDistanceParallelOffset)));
            set => COMUtils.Try(() => C3ImageDistanceParallelOffset = value, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.C3ImageDistanceParallelOffset)));
        }

        double IOptics.SphericalAberrationCoefficient => COMUtils.Try(() => SphericalAberrationCoefficient, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.SphericalAberrationCoefficient)));

        ObjectiveLensType IOptics.ObjectiveLensType => COMUtils.Try(() => ObjectiveLensType, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.ObjectiveLensType)));

        double IOpticsAlignments.IntensityPreset
        {
            get => COMUtils.Try(() => IntensityPreset, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOpticsAlignments.IntensityPreset)));
            set => COMUtils.Try(() => IntensityPreset = value, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOpticsAlignments.IntensityPreset)));
        }

        IDistortionCorrection IOpticsAlignments.DistortionCorrection => COMUtils.Try(() => DistortionCorrection, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOpticsAlignments.DistortionCorrection)));
        IBeamAcDeflectorAlignments IOpticsAlignments.BeamAcDeflectorAlignments => COMUtils.Try(() => BeamAcDeflectorAlignments, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOpticsAlignments.BeamAcDeflectorAlignments)));
        ICondenserDcDeflectorAlignments IOpticsAlignments.CondenserDcDeflectorAlignments => COMUtils.Try(() => CondenserDcDeflectorAlignments, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOpticsAlignments.CondenserDcDeflectorAlignments)));
        /// <summary>
        /// A plain flag from the derived class, read through the same wrapper as the alignment
        /// object above.
        /// </summary>
        bool IOpticsAlignments.AreCondenserDcDeflectorAlignmentsAvailable => COMUtils.Try(() => AreCondenserDcDeflectorAlignmentsAvailable, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOpticsAlignments.AreCondenserDcDeflectorAlignmentsAvailable)));

        IBiprisms IOptics.Biprisms => COMUtils.Try(() => Biprisms, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.Biprisms)));

        ForcedBlankState IOptics.ForcedBlankState => COMUtils.Try(() => ForcedBlankState, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.ForcedBlankState)));

        /// <summary>
        /// The protected method group is passed directly because BlankBeam takes no arguments.
        /// </summary>
        void IOptics.BlankBeam() =>
            COMUtils.Try(BlankBeam, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.BlankBeam)));

        /// <summary>
        /// The interface name UnblankBeam maps to the differently cased protected UnBlankBeam, and
        /// the message uses the interface spelling.
        /// </summary>
        void IOptics.UnblankBeam() =>
            COMUtils.Try(UnBlankBeam, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.UnblankBeam)));

        /// <summary>
        /// The activity is started before the call and disposed by the using declaration when the
        /// method exits, so it covers the whole call, including a throwing one.
        /// </summary>
        void IOptics.NormalizeLenses(Lenses lenses)
        {
            using Activity? act = TemApp.OneOmp.Observability.DiagnosticsConfig.StartActivity("Normalizing Lenses");
            // StartActivity can return null, so the tag is set with ?. and the call then goes
            // ahead without tracing.
            act?.SetTag("lenses", lenses);

            // nameof(NormalizeLenses) here resolves to the protected method, but it yields the
            // same text, "NormalizeLenses", as the interface member.
            COMUtils.Try(() => NormalizeLenses(lenses),
               typeof(OpticsException),
               x => ErrorCodes.OverrideCOMMessage(x, nameof(NormalizeLenses)));
        }
        bool IOptics.IsBeamBlanked() =>
            COMUtils.Try(IsBeamBlanked, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.IsBeamBlanked)));

        /// <summary>
        /// The matrix is read in row-major order into the out values: xx=A11, xy=A12, yx=A21,
        /// yy=A22. For example, a matrix with rows (1, 0) and (0, 2) gives xx=1, xy=0, yx=0, yy=2.
        /// </summary>
        void IOptics.GetImageShiftToBeamShiftConversionMatrix(out double xx, out double xy, out double yx, out double yy)
        {
            // Only fetching the matrix runs inside COMUtils.Try; copying its four elements happens
            // afterwards.
            var matrix = COMUtils.Try(GetImageShiftToBeamShiftConversionMatrix, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.GetImageShiftToBeamShiftConversionMatrix)));
            xx = matrix.A11;
            xy = matrix.A12;
            yx = matrix.A21;
            yy = matrix.A22;
        }

        /// <summary>
        /// The camera is passed through unchanged, and the derived class's boolean result is
        /// returned as is.
        /// </summary>
        bool IOptics.DeactivateDoseProtector(ICameraDetector doseSensitiveCamera) =>
            COMUtils.Try(() => DeactivateDoseProtector(doseSensitiveCamera), typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOptics.DeactivateDoseProtector)));

        string IOpticsAlignments.GetAlignmentsFolder() =>
            COMUtils.Try(GetAlignmentsFolder, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOpticsAlignments.GetAlignmentsFolder)));

        /// <summary>
        /// The Uri built by the derived class for the saved file is returned unchanged to the
        /// caller.
        /// </summary>
        Uri IOpticsAlignments.SaveAlignmentsToFile(string fileName) =>
            COMUtils.Try(() => SaveAlignmentsToFile(fileName), typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOpticsAlignments.SaveAlignmentsToFile)));

        void IOpticsAlignments.LoadAlignmentsFromFile(string fileName) =>
            COMUtils.Try(() => LoadAlignmentsFromFile(fileName), typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOpticsAlignments.LoadAlignmentsFromFile)));

        void IOpticsAlignments.SaveAlignments() =>
            COMUtils.Try(SaveAlignments, typeof(OpticsException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IOpticsAlignments.SaveAlignments)));

        #endregion
        #region Abstract Members to be overridden by implementations(Edx, Spectroscopy, ...)
        /// <summary>
        /// These abstract members are the contract a derived class fills in. None of them is
        /// public; each is reached only through the matching explicit wrapper above.
        /// </summary>
        protected abstract IProjection Projection { get; }
        protected abstract IIllumination Illumination { get; }
        protected abstract IAberrationFreeImageBeamShift AberrationFreeImageBeamShift { get; }
        protected abstract bool AutoNormalizeEnabled { get; set; }
        protected abstract IEnergyFilter EnergyFilter { get; }
        protected abstract IProbeCorrector ProbeCorrector { get; }
        protected abstract double C3ImageDistanceParallelOffset { get; set; }
        protected abstract double SphericalAberrationCoefficient { get; }
        protected abstract ObjectiveLensType ObjectiveLensType { get; }
        protected abstract double IntensityPreset { get; set; }
        protected abstract IDistortionCorrection DistortionCorrection { get; }
        protected abstract IBeamAcDeflectorAlignments BeamAcDeflectorAlignments { get; }
        protected abstract ICondenserDcDeflectorAlignments CondenserDcDeflectorAlignments { get; }
        protected abstract bool AreCondenserDcDeflectorAlignmentsAvailable { get; }
        protected abstract IBiprisms Biprisms { get; }
        /// <summary>
        /// State of the forced beam blanking.
        /// </summary>
        /// <remarks>
        /// Description from C++ interface:
        /// "This state can only be changed by <see cref="BlankBeam()"/> and <see cref="UnBlankBeam()"/>.
        /// Note that the beam can also be blanked by an external command (e.g. vacuum control): 
        /// For example, if the sample stage is moved, the beam is switched off temporarily to protect the sample and the detectors,
        /// but the forced blanking of the beam is not changed."
        /// </remarks>
        protected abstract ForcedBlankState ForcedBlankState { get; }

        /// <summary>
        /// Forced blanking of the electron beam; can only be revoked by <see cref="UnBlankBeam"/>.
        /// </summary>
        /// <remarks>
        /// Description from C++ interface:
        /// "If the beam is blanked while Gun has control over the blanker these settings will not
        /// be lost when Gun releases the blanker (e.g. patterning).
        /// </remarks>
        protected abstract void BlankBeam();

        /// <summary>
        /// Revoke the electron beam forced blanking (see <see cref="BlankBeam"/>); beam will be unblanked if other issues don't interfere.
        /// </summary>
        /// <remarks>
        /// Description from C++ interface:
        /// "This function only revokes forced blanking. Due to other issues (e.g. vacuum-related) the beam
        /// could still be blanked."
        /// </remarks>
        protected abstract void UnBlankBeam();

        /// <summary>
        /// The remaining operations follow the same pattern, and the arguments from the interface
        /// calls reach them unchanged.
        /// </summary>
        protected abstract void NormalizeLenses(Lenses lenses);
        protected abstract bool IsBeamBlanked();
        protected abstract ITransformationMatrix2D GetImageShiftToBeamShiftConversionMatrix();
        protected abstract bool DeactivateDoseProtector(ICameraDetector doseSensitiveCamera);
        protected abstract string GetAlignmentsFolder();
        protected abstract Uri SaveAlignmentsToFile(string fileName);
        protected abstract void LoadAlignmentsFromFile(string fileName);
        protected abstract void SaveAlignments();
        #endregion


        /// <summary>
        /// Set once in the constructor and never reassigned, so derived classes can log from any
        /// member.
        /// </summary>
        protected ILogMessage Log { get; }
        protected IInstrument Instrument { get; }
        protected IPlatformAccess PlatformAccess { get; }

        /// <summary>
        /// Instance of the omp column
        /// </summary>
        protected TIOMIColumn IOMColumn { get; }

        /// <summary>
        /// Instance of the omp energy filter
        /// </summary>
        protected object? IOMEnergyFilter { get; }

        /// <summary>
        /// The optional energy filter defaults to null, so a column without one can still be built.
        /// </summary>
        protected OpticsBase(IDisposeStack disposeStack, IInstrument instrument, IPlatformAccess platformAccess, TIOMIColumn iomColumn, object? iomEnergyFilter = null)
            : base(disposeStack)
        {
            // Each required dependency goes through ThrowWhenNull, and its return value is what
            // gets stored.
            Instrument = instrument.ThrowWhenNull();
            PlatformAccess = platformAccess.ThrowWhenNull();
            IOMColumn = iomColumn.ThrowWhenNull();
            // The energy filter is stored as given, with no null check, so derived code has to
            // allow for null.
            IOMEnergyFilter = iomEnergyFilter;
            // GetType() returns the runtime type, so log entries name the concrete derived class
            // rather than OpticsBase.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }
    }
}
