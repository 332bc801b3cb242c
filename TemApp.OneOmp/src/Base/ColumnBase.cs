/*
 * Defines the shared base for column models that expose beam stopper, source, optics, stage,
 * apertures, scan field of view, mode and scan rotation through IColumn and IColumnAlignments.
 * Derived classes implement the protected abstract members against the wrapped IOMColumn object.
 * Every explicit interface member forwards to one of those abstract members inside COMUtils.Try,
 * passing ColumnException and a callback that calls OverrideCOMMessage with the member's name.
 * Mode-change notifications go to a private event that callers reach only through IColumn, and
 * subclasses raise it with RaiseColumnModeChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using Rendario.SharedObjects;

using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// TIOMIColumn is the wrapped column object's type; the class constraint lets the constructor
    /// null-check it.
    /// </summary>
    public abstract class ColumnBase<TIOMIColumn> : CacheableModel, IColumn, IColumnAlignments
        where TIOMIColumn : class
    {
        #region Abstract Properties / Methods

        /// <summary>
        /// The protected abstract members below are the only hooks a subclass supplies; each is
        /// reached from outside through the matching explicit IColumn member further down.
        /// </summary>
        protected abstract IBeamStopper BeamStopper { get; }
        protected abstract ISource Source { get; }
        protected abstract IOptics Optics { get; }
        protected abstract IStage Stage { get; }
        protected abstract IEnumerable<IApertureMechanism> ApertureMechanisms { get; }
        protected abstract Vector FullScanFieldOfViewAsVector { get; set; }
        protected abstract SizeF FullScanFieldOfView { get; set; }
        protected abstract ColumnMode Mode { get; set; }
        protected abstract double ScanRotation { get; set; }
        protected abstract bool ShutterOverrideOn { get; set; }
        protected abstract bool IsMicroProbeAvailable { get; }
        protected abstract bool IsFringeFreeIlluminationModeAvailable { get; }
        protected abstract bool IsXLModeAvailable { get; }
        protected abstract FieldOfViewRange GetFullScanFieldOfViewRangeForCurrentMode();
        protected abstract FieldOfViewRange GetFullScanFieldOfViewRange(Optics opticsSettings);
        protected abstract void SetMode(Optics optics);

        #endregion Abstract Properties / Methods

        #region Private Fields / Events / Properties / Methods

        /// <summary>
        /// Kept private so only this class touches the delegate list; the explicit
        /// IColumn.ColumnModeChanged accessors forward subscriptions here.
        /// </summary>
        private event EventHandler<Rendario.EventArgs<IColumnMode>> ColumnModeChanged;

        #endregion Private Fields / Events / Properties / Methods

        #region Protected Fields / Events / Properties / Methods

        protected ILogMessage Log { get; }
        protected IInstrument Instrument { get; }
        protected IPlatformAccess PlatformAccess { get; }
        protected TIOMIColumn IOMColumn { get; }
        protected object IOMEnergyFilter { get; }

        /// <summary>
        /// Only instrument and iomColumn are null-checked; platformAccess and iomEnergyFilter are
        /// stored as given, and iomEnergyFilter defaults to null.
        /// </summary>
        protected ColumnBase(IDisposeStack disposeStack, IInstrument instrument, IPlatformAccess platformAccess, TIOMIColumn iomColumn, object iomEnergyFilter = null) : base(disposeStack)
        {
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            PlatformAccess = platformAccess;
            IOMColumn = iomColumn.ThrowWhenNull(nameof(iomColumn));
            IOMEnergyFilter = iomEnergyFilter;
            // The logger is built with GetType(), so entries carry the concrete subclass type
            // rather than ColumnBase.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        /// <summary>
        /// Subclasses call this after a mode change so subscribers are notified.
        /// </summary>
        protected void RaiseColumnModeChanged(IColumnMode mode)
        {
            // The handler is run through EventDispatcher.Post instead of inline. ColumnModeChanged
            // is read when the posted action runs, so a handler removed before then is not called,
            // and with no handlers nothing is invoked.
            PlatformAccess.EventDispatcher.Post(() => ColumnModeChanged?.Invoke(this, new Rendario.EventArgs<IColumnMode>(mode)));
        }

        #endregion Protected Fields / Events / Properties / Methods

        #region IColumn Interface

        /// <summary>
        /// Explicit add/remove accessors expose the private event only through the IColumn
        /// interface.
        /// </summary>
        event EventHandler<Rendario.EventArgs<IColumnMode>> IColumn.ColumnModeChanged
        {
            add => ColumnModeChanged += value;
            remove => ColumnModeChanged -= value;
        }

        /// <summary>
        /// Each getter and setter below evaluates the protected member inside COMUtils.Try, with
        /// ColumnException as the type argument and the member name passed to OverrideCOMMessage.
        /// </summary>
        IBeamStopper IColumn.BeamStopper => COMUtils.Try(() => BeamStopper, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(BeamStopper)));
        ISource IColumn.Source => COMUtils.Try(() => Source, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(Source)));
        IOptics IColumn.Optics => COMUtils.Try(() => Optics, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(Optics)));
        IStage IColumn.Stage => COMUtils.Try(() => Stage, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(Stage)));
        /// <summary>
        /// The abstract member yields an IEnumerable, so ToReadOnlyCopy is applied to produce the
        /// IList this interface returns.
        /// </summary>
        IList<IApertureMechanism> IColumn.ApertureMechanisms => COMUtils.Try(() => ApertureMechanisms.ToReadOnlyCopy(), typeof(ColumnException), x => x.OverrideCOMMessage(nameof(ApertureMechanisms)));

        Vector IColumn.FullScanFieldOfViewAsVector
        {
            get => COMUtils.Try(() => FullScanFieldOfViewAsVector, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(FullScanFieldOfViewAsVector)));
            // The setter assigns the protected property inside the same COMUtils.Try wrapper the
            // getter uses.
            set => COMUtils.Try(() => FullScanFieldOfViewAsVector = value, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(FullScanFieldOfViewAsVector)));
        }

        SizeF IColumn.FullScanFieldOfView
        {
            get => COMUtils.Try(() => FullScanFieldOfView, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(FullScanFieldOfView)));
            set => COMUtils.Try(() => FullScanFieldOfView = value, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(FullScanFieldOfView)));
        }

        ColumnMode IColumn.Mode
        {
            get => COMUtils.Try(() => Mode, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(Mode)));
            set => COMUtils.Try(() => Mode = value, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(Mode)));
        }

        double IColumn.ScanRotation
        {
            get => COMUtils.Try(() => ScanRotation, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(ScanRotation)));
            set => COMUtils.Try(() => ScanRotation = value, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(ScanRotation)));
        }

        bool IColumn.ShutterOverrideOn
        {
            get => COMUtils.Try(() => ShutterOverrideOn, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(ShutterOverrideOn)));
            set => COMUtils.Try(() => ShutterOverrideOn = value, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(ShutterOverrideOn)));
        }

        bool IColumn.IsMicroProbeAvailable => COMUtils.Try(() => IsMicroProbeAvailable, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(IsMicroProbeAvailable)));
        bool IColumn.IsFringeFreeIlluminationModeAvailable => COMUtils.Try(() => IsFringeFreeIlluminationModeAvailable, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(IsFringeFreeIlluminationModeAvailable)));
        bool IColumn.IsXLModeAvailable => COMUtils.Try(() => IsXLModeAvailable, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(IsXLModeAvailable)));
        /// <summary>
        /// The method group is passed straight to COMUtils.Try, since it takes no arguments.
        /// </summary>
        FieldOfViewRange IColumn.GetFullScanFieldOfViewRangeForCurrentMode() => COMUtils.Try(GetFullScanFieldOfViewRangeForCurrentMode, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(GetFullScanFieldOfViewRangeForCurrentMode)));
        /// <summary>
        /// The lambda captures opticsSettings so it reaches the abstract overload unchanged.
        /// </summary>
        FieldOfViewRange IColumn.GetFullScanFieldOfViewRange(Optics opticsSettings) => COMUtils.Try(() => GetFullScanFieldOfViewRange(opticsSettings), typeof(ColumnException), x => x.OverrideCOMMessage(nameof(GetFullScanFieldOfViewRange)));
        void IColumn.SetMode(Optics optics) => COMUtils.Try(() => SetMode(optics), typeof(ColumnException), x => x.OverrideCOMMessage(nameof(SetMode)));

        #endregion IColumn Interface

        #region IColumnAlignments Interface

        /// <summary>
        /// The same Optics object is exposed as IOpticsAlignments by an explicit cast, so an
        /// InvalidCastException is raised inside COMUtils.Try if the subclass's Optics does not
        /// implement that interface; a null Optics yields null.
        /// </summary>
        IOpticsAlignments IColumnAlignments.OpticsAlignments => COMUtils.Try(() => (IOpticsAlignments)Optics, typeof(ColumnException), x => x.OverrideCOMMessage(nameof(IColumnAlignments.OpticsAlignments)));

        #endregion IColumnAlignments Interface
    }
}
