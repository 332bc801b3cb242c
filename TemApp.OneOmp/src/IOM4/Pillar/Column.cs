#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using Rendario.Common.gen;
using IomApertureMechanismRCW;
using IomCoreRCW;
using IomGunRCW;
using IomMonochromatorRCW;
using IomOpticsRCW;
using IomStageRCW;
using Vector = Rendario.Applications.Common.Types.Vector;
using IApertureMechanism = Rendario.Applications.Common.Omp.Interface.IApertureMechanism;
using IBeamStopper = Rendario.Applications.Common.Omp.Interface.IBeamStopper;
using IOptics = Rendario.Applications.Common.Omp.Interface.IOptics;
using ISource = Rendario.Applications.Common.Omp.Interface.ISource;
using IStage = Rendario.Applications.Common.Omp.Interface.IStage;
using BeamStopper = TemApp.OneOmp.IOM4.Pillar.BeamStopper;
using Constants = TemApp.OneOmp.Constants;
using Conversions = TemApp.OneOmp.Extensions.Conversions;
using OpticsConversions = TemApp.OneOmp.IOM4.Extensions.OpticsConversions;
using STOptics = Rendario.SharedObjects.Optics;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Generic.Pillar;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;

#endregion

namespace TemApp.OneOmp.IOM4.Pillar
{
    /// <summary>
    ///     Represents the OMP representation of the column hardware.
    /// </summary>
    public partial class Column : ColumnBase<IColumn3>
    {
        #region Protected Properties

        /// <summary>
        /// Re-queried on every access, so a missing IColumn2_5 interface surfaces as an exception
        /// at the point of use rather than at construction.
        /// </summary>
        protected IColumn2_5 IOMColumn2_5 => IOMColumn.Column.As<IColumn2_5>().ThrowWhenNull(nameof(IOMColumn2_5));

        /// <summary>
        /// Only reached on servers at or above TEM715, where aperture mechanisms are enumerated
        /// from IColumn3_1.
        /// </summary>
        protected IColumn3_1 IOMColumn3_1 => IOMColumn.As<IColumn3_1>().ThrowWhenNull(nameof(IOMColumn3_1));

        protected IColumn3 IOMColumn3 => IOMColumn.As<IColumn3>().ThrowWhenNull(nameof(IOMColumn3));

        protected IOptics3 IOMOptics3 => IOMColumn.Optics.As<IOptics3>().ThrowWhenNull(nameof(IOMOptics3));

        protected IomGunRCW.ISource IOMSource => IOMColumn.Source.As<IomGunRCW.ISource>().ThrowWhenNull(nameof(IOMSource));

        protected IomStageRCW.IStage IOMStage => IOMColumn.Stage.As<IomStageRCW.IStage>().ThrowWhenNull(nameof(IOMStage));

        /// <summary>
        /// Throws when the column object does not implement IColumnConfiguration, so the capability
        /// checks below never see a null.
        /// </summary>
        protected IColumnConfiguration IOMColumnConfiguration =>
            IOMColumn.Column.As<IColumnConfiguration>().ThrowWhenNull("IOMIColumnConfiguration");

        /// <summary>
        ///     Gets the BeamStopper.
        /// </summary>
        protected override IBeamStopper BeamStopper
        {
            get
            {
                // Cached under its property name, so the beam stopper type is resolved once per
                // instance; a null IOM beam stopper yields the unavailable placeholder instead of
                // null.
                return CacheProperty(() => GetSupportedBeamStopper(IOMColumn2_5.BeamStopper),
                                     nameof(BeamStopper));
            }
        }

        /// <summary>
        ///     Gets the Source.
        /// </summary>
        protected override ISource Source
        {
            get
            {
                // Built lazily and cached; the wrapper is handed the dispose stack, so cleanup
                // follows this column's lifetime.
                return CacheProperty(() => new Source(DisposeStack, PlatformAccess, Instrument, IOMSource),
                                     nameof(Source));
            }
        }

        /// <summary>
        ///     Gets the Optics.
        /// </summary>
        protected override IOptics Optics
        {
            get
            {
                // The optics implementation depends on the column and the optional energy filter,
                // which may be null when none was supplied.
                return CacheProperty(() =>
                                         ImplementationSelector.GetSupportedOptics(DisposeStack, Instrument, PlatformAccess,
                                                                                   IOMColumn3, IOMEnergyFilter),
                                     nameof(Optics));
            }
        }

        /// <summary>
        ///     Gets the Stage.
        /// </summary>
        protected override IStage Stage
        {
            get
            {
                return CacheProperty(() => new Stage(DisposeStack, Instrument, PlatformAccess, IOMStage),
                                     nameof(Stage));
            }
        }

        /// <summary>
        ///     Gets the ApertureMechanisms.
        /// </summary>
        protected override IEnumerable<IApertureMechanism> ApertureMechanisms
        {
            get
            {
                // Without automatic apertures an empty sequence is cached, so callers can
                // enumerate without a null check.
                return CacheProperty(() => Instrument.Configuration.AutomaticAperturesAvailable
                                               ? GetVersionSpecificApertureMechanisms()
                                               : Enumerable.Empty<IApertureMechanism>(),
                                     nameof(ApertureMechanisms));
            }
        }

        protected override bool IsMicroProbeAvailable
        {
            get
            {
                // The capability table is indexed by the illumination mode converted to its IOM
                // enumeration id; the result is cached, so a later configuration change is not
                // seen.
                return CacheProperty(() => IOMColumnConfiguration[Constants.IlluminationMode.D.AsEnumerationId<EnConfigurationCaps>()], nameof(IsMicroProbeAvailable));
            }
        }

        protected override bool IsFringeFreeIlluminationModeAvailable
        {
            get
            {
                return CacheProperty(() => IOMColumnConfiguration[Constants.IlluminationMode.FF.AsEnumerationId<EnConfigurationCaps>()], nameof(IsFringeFreeIlluminationModeAvailable));
            }
        }

        /// <summary>
        /// The base column never reports XL mode; Column2 overrides this with a capability query.
        /// </summary>
        protected override bool IsXLModeAvailable => false;

        protected override Vector FullScanFieldOfViewAsVector
        {
            get => IOMOptics3.GetFullScanFieldOfView().ToTNUVector();
            set
            {
                // The COM coordinate is disposed as soon as the call returns, so the optics must
                // not keep a reference to it.
                using (var vector = value.ToCoordinateFloat())
                {
                    IOMOptics3.SetFullScanFieldOfView(vector.Object);
                }
            }
        }

        protected override SizeF FullScanFieldOfView
        {
            get => IOMOptics3.GetFullScanFieldOfView().ToSizeF();
            set
            {
                using (var vector = value.ToCoordinateFloat())
                {
                    IOMOptics3.SetFullScanFieldOfView(vector.Object);
                }
            }
        }

        protected override ColumnMode Mode
        {
            get => GetColumnMode().ToColumnMode();
            set
            {
                // Reads the current mode and changes only the fields mapped from the value, so the
                // other mode settings are carried over when written back.
                var mode = GetColumnMode();

                mode.UpdateIomColumnMode(value);

                SetColumnMode(mode);
            }
        }

        protected override double ScanRotation
        {
            get => IOMColumn2_5.GetScanRotation();
            set => IOMColumn2_5.SetScanRotation(value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IColumn" /> overrides the shutter or not.
        /// </summary>
        protected override bool ShutterOverrideOn
        {
            // The base column maps the override straight onto the IOM column; Column2 routes it
            // through the shutter assignment override instead.
            get => IOMColumn2_5.ShutterOverrideOn;
            set => IOMColumn2_5.ShutterOverrideOn = value;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Returns an <see cref="IBeamStopper"/> object which corresponds
        /// to the configuration of the instrument.
        /// </summary>
        /// <param name="beamStopper"> The <see cref="object"/> understood by the IOM. Can be null.</param>
        /// <returns> A new instance of an <see cref="IBeamStopper"/>. </returns>
        protected virtual IBeamStopper GetSupportedBeamStopper(object beamStopper)
        {
            // A null beam stopper is a valid configuration; any other unrecognised COM type is
            // rejected with an exception rather than downgraded.
            switch (beamStopper)
            {
                case null:
                    Log.Developer1.Information("No BeamStopper present, returning UnAvailableBeamStopper.");
                    return UnAvailableBeamStopper.Instance;
                case IomOpticsRCW.IBeamStopper piezoBeamStopper:
                    Log.Developer1.Information($"Detected {nameof(IBeamStopper)}, returning {typeof(BeamStopper).FullName}.");
                    return new BeamStopper(DisposeStack, PlatformAccess, Instrument, piezoBeamStopper);
                default:
                    throw new BeamStopperException($"'{beamStopper}' is not supported.");
            }
        }

        #endregion

        #region Constructors and Finalizer

        public Column(IDisposeStack disposeStack, IInstrument instrument, IPlatformAccess platformAccess,
                      IColumn3 iomColumn3, object iomEnergyFilter = null)
            : base(disposeStack, instrument, platformAccess, iomColumn3, iomEnergyFilter)
        {
            // Event subscription needs the column to expose IColumn2Events_Event; construction
            // fails when it does not.
            var iomColumn2Events = IOMColumn2_5.As<IColumn2Events_Event>().ThrowWhenNull("IOMIColumn2Events");
            SubscribeToEvents(iomColumn2Events);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the FieldOfViewRange for the current <see cref="ColumnMode"/>.
        /// </summary>
        /// <returns> The <see cref="FieldOfViewRange" /> object containing the minimum and maximum FOV values. </returns>
        protected override FieldOfViewRange GetFullScanFieldOfViewRangeForCurrentMode()
        {
            return GetFieldOfViewRangeWithSize(GetColumnMode());
        }

        /// <summary>
        /// Gets the FieldOfViewRange for the supplied <see cref="Optics"/>.
        /// </summary>
        /// <param name="optics"> The <see cref="Optics"/> to use to retrieve the Field of View upper and lower limits. </param>
        /// <returns> The <see cref="FieldOfViewRange" /> object containing the minimum and maximum FOV values.</returns>
        protected override FieldOfViewRange GetFullScanFieldOfViewRange(STOptics optics)
        {
            // Works on a copy of the current mode with the optics applied, so the range is queried
            // for the target mode without switching the column.
            var iomColumnMode = GetColumnMode().UpdateIomColumnMode(optics);

            return GetFieldOfViewRangeWithVector(iomColumnMode);
        }

        /// <summary>
        /// Does the Optics mode change.
        /// </summary>
        /// <param name="optics"> The <see cref="Optics"/> to use to do the mode change. </param>
        protected override void SetMode(STOptics optics)
        {
            // Starts from the live mode so that settings the optics do not specify keep their
            // present values.
            IOMColumn2_5.SetMode(GetColumnMode().UpdateIomColumnMode(optics));
        }

        /// <summary>
        /// Retrieves the <see cref="IColumnMode2"/> from the <see cref="IColumn2_5"/>.
        /// </summary>
        /// <exception cref="IcomException">Thrown if unable to cast to <see cref="IColumnMode2"/>.</exception> 
        /// <returns>The <see cref="IColumnMode2"/> from the <see cref="IColumn2_5"/>.</returns>
        private IColumnMode2 GetColumnMode()
        {
            return IOMColumn2_5.GetMode().As<IColumnMode2>().ThrowWhenNull(nameof(GetColumnMode));
        }

        /// <summary>
        /// Sets the <paramref name="mode"/> to the <see cref="IColumn2_5"/>.
        /// </summary>
        /// <param name="mode"> The <see cref="IColumnMode2"/> to use to set the column mode. </param>
        private void SetColumnMode(IColumnMode2 mode)
        {
            IOMColumn2_5.SetMode(mode);
        }

        /// <summary>
        /// Gets the field of view range as <see cref="SizeF"/> based on the current <see cref="IColumnMode2"/> of the <see cref="IColumn3"/>.
        /// </summary>
        /// <param name="mode"> The <see cref="IColumnMode2"/> to pass to the IOM to get the Field of View limits for. </param>
        /// <returns> A <see cref="FieldOfViewRange"/> object containing the Field of View limits as <see cref="SizeF"/>. </returns>
        private FieldOfViewRange GetFieldOfViewRangeWithSize(IColumnMode2 mode)
        {
            // The minimum may be fixed in some modes; the flag is passed on so callers know not to
            // go below it.
            IOMOptics3.GetFullScanFieldOfViewRange(mode, out CoordinateFloat minimumFieldOfView, out CoordinateFloat maximumFieldOfView, out bool isFieldOfViewMinFixed);

            return new FieldOfViewRange(minimumFieldOfView.ToSizeF(), maximumFieldOfView.ToSizeF(), isFieldOfViewMinFixed);
        }

        /// <summary>
        /// Gets the field of view range as <see cref="Vector"/> based on the current <see cref="IColumnMode2"/> of the <see cref="IColumn3"/>.
        /// </summary>
        /// <param name="mode"> The <see cref="IColumnMode2"/> to pass to the IOM to get the Field of View limits for. </param>
        /// <returns> A <see cref="FieldOfViewRange"/> object containing the Field of View limits as <see cref="Vector"/>. </returns>
        private FieldOfViewRange GetFieldOfViewRangeWithVector(IColumnMode2 mode)
        {
            IOMOptics3.GetFullScanFieldOfViewRange(mode, out CoordinateFloat minimumFieldOfView, out CoordinateFloat maximumFieldOfView, out bool isFieldOfViewMinFixed);

            return new FieldOfViewRange(minimumFieldOfView.ToTNUVector(), maximumFieldOfView.ToTNUVector(), isFieldOfViewMinFixed);
        }

        /// <summary>
        /// Gets the Aperture Mechanisms.
        /// </summary>
        /// <returns> An <see cref="IEnumerable{T}"/> of <see cref="IApertureMechanism"/> containing the available Aperture Mechanisms. </returns>
        /// <remarks> Checks the current TEM Version and uses the implementation for that version. </remarks>
        private IEnumerable<IApertureMechanism> GetVersionSpecificApertureMechanisms()
        {
            // Servers older than TEM715 use the first-generation mechanism interface; from TEM715
            // on, IColumn3_1 and ApertureMechanism2 are used.
            return !(Instrument.Configuration.TemServerVersion >= Constants.TEM715) ? 
                       GetApertureMechanisms() : 
                       GetApertureMechanisms2();
        }

        /// <summary>
        /// Gets the Aperture Mechanisms.
        /// </summary>
        /// <returns> An <see cref="IEnumerable{T}"/> of <see cref="IApertureMechanism"/> containing the available Aperture Mechanisms. </returns>
        /// <remarks> Selects the <see cref="ApertureMechanism"/>. </remarks>
        private IEnumerable<IApertureMechanism> GetApertureMechanisms()
        {
            Log.Developer1.Information($"Using {typeof(ApertureMechanism).FullName} for retrieving available Aperture Mechanisms.");

            var apertureMechanisms = new List<IApertureMechanism>();

            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (IomApertureMechanismRCW.IApertureMechanism apertureMechanism in IOMColumn.ApertureMechanisms)
            {
                apertureMechanisms.Add(new ApertureMechanism(DisposeStack, PlatformAccess, Instrument, apertureMechanism));
            }

            // Materialised into a list, so the cached result does not re-enumerate the COM
            // collection.
            return apertureMechanisms;
        }

        /// <summary>
        /// Gets the Aperture Mechanisms.
        /// </summary>
        /// <returns> An <see cref="IEnumerable{T}"/> of <see cref="IApertureMechanism"/> containing the available Aperture Mechanisms. </returns>
        /// <remarks> Selects the <see cref="ApertureMechanism2"/>. </remarks>
        private IEnumerable<IApertureMechanism> GetApertureMechanisms2()
        {
            Log.Developer1.Information($"Using {typeof(ApertureMechanism2).FullName} for retrieving available Aperture Mechanisms.");

            var apertureMechanisms = new List<IApertureMechanism>();

            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (IomApertureMechanismRCW.IApertureMechanism2 apertureMechanism in IOMColumn3_1.ApertureMechanisms)
            {
                apertureMechanisms.Add(new ApertureMechanism2(DisposeStack, PlatformAccess, Instrument, apertureMechanism));
            }

            return apertureMechanisms;
        }

        /// <summary>
        /// Subscribes to the <see cref="IColumn2Events_Event"/>.
        /// </summary>
        /// <param name="events"> The <see cref="IColumn2Events_Event"/> to subscribe to. </param>
        private void SubscribeToEvents(IColumn2Events_Event events)
        {
            // The association is pushed onto the dispose stack, so the handlers are detached when
            // the stack is disposed.
            DisposeStack.Push(events.Associate(OnSavedColumnStateChanged, OnSavedColumnStateChangeFailed));;
        }

        private void OnSavedColumnStateChanged(IColumn2Events_Event events) => events.ColumnModeChanged += OnColumnModeChanged;

        private void OnSavedColumnStateChangeFailed(IColumn2Events_Event events) => events.ColumnModeChanged -= OnColumnModeChanged;

        private void OnColumnModeChanged(IColumnMode2 mode)
        {
            RaiseColumnModeChanged(mode.ToOmpColumnMode());
        }
        #endregion
    }

    /// <summary>
    /// Represents the OMP representation of the column hardware.
    /// </summary>
    public class Column2 : Column
    {
        #region Private Properties

        /// <summary>
        /// Set once in the constructor; ShutterOverrideOn reads and writes through it.
        /// </summary>
        private Iom4AcquisitionRCW.IShutterAssignmentOverride IOMShutterAssignmentOverride {get;}

        protected IColumn2_6 IOMColumn2_6 => IOMColumn.Column.As<IColumn2_6>().ThrowWhenNull(nameof(IOMColumn2_6));
        
        #endregion


        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IColumn2" /> overrides the shutter or not.
        /// </summary>
        protected override bool ShutterOverrideOn
        {
            // Shadows the base mapping, so on this column the override is the forced software
            // shutter control flag.
            get => IOMShutterAssignmentOverride.ForceSoftwareShutterControl;
            set => IOMShutterAssignmentOverride.ForceSoftwareShutterControl = value;
        }

        protected override bool IsXLModeAvailable
        {
            get
            {
                // Reads the same capability table as the base class but actually reports XL
                // support; the result is cached for the instance.
                return CacheProperty(() => IOMColumnConfiguration[Constants.IlluminationMode.XL.AsEnumerationId<EnConfigurationCaps>()], nameof(IsXLModeAvailable));
            }
        }

        /// <summary>
        /// Redefined so that the mode round-trips through IColumn2_6 and IColumnMode3, which the
        /// base class's private helpers do not use.
        /// </summary>
        protected override ColumnMode Mode
        {
            get => GetColumnMode().ToColumnMode();
            set
            {
                var mode = GetColumnMode();

                mode.UpdateIomColumnMode(value);

                SetColumnMode(mode);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Retrieves the <see cref="IColumnMode3"/> from the <see cref="IColumn2_6"/>.
        /// </summary>
        /// <exception cref="IcomException">Thrown if unable to cast to <see cref="IColumnMode3"/>.</exception> 
        /// <returns>The <see cref="IColumnMode3"/> from the <see cref="IColumn2_6"/>.</returns>
        private IColumnMode3 GetColumnMode()
        {
            // Throws if the IColumn2_6 mode does not expose IColumnMode3.
            return IOMColumn2_6.GetMode().As<IColumnMode3>().ThrowWhenNull(nameof(GetColumnMode));
        }

        /// <summary>
        /// Sets the <paramref name="mode"/> to the <see cref="IColumn2_6"/>.
        /// </summary>
        /// <param name="mode"> The <see cref="IColumnMode3"/> to use to set the column mode. </param>
        private void SetColumnMode(IColumnMode3 mode)
        {
            IOMColumn2_6.SetMode(mode);
        }



        #endregion

        #region Constructors and Finalizer

        public Column2(IDisposeStack disposeStack, IInstrument instrument, IPlatformAccess platformAccess,
                       IColumn3 iomColumn3, Iom4AcquisitionRCW.IShutterAssignmentOverride iomShutterAssignmentOverride, object iomEnergyFilter = null)
            : base(disposeStack, instrument, platformAccess, iomColumn3, iomEnergyFilter)
        {
            IOMShutterAssignmentOverride = iomShutterAssignmentOverride;            
        }

        #endregion
    }
}
