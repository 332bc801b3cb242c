namespace TemApp.OneOmp.IOM4.Pillar
{
    using System;
    using Base;
    using Extensions;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Types;
    using Interfaces;
    using Core.Utilities.Extensions;
    using IomGunRCW;
    using ISource = IomGunRCW.ISource;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Interfaces;
    using IFieldEmissionSource = IomGunRCW.IFieldEmissionSource;

    /// <summary>
    /// Provides access to the IOM field emission source object.
    /// </summary>
    public class FieldEmissionSource2_1 : FieldEmissionSourceBase<ISource2_1>
    {
        #region Properties

        /// <summary>
        /// Gets access to the IOM field emission object.
        /// </summary>
        protected IFieldEmissionSource IOMFieldEmissionSource
        {
            // Each access re-queries the COM object and throws when any step yields null, so
            // callers never receive a null source.
            get
            {
                var source = IOMSource.As<ISource>().ThrowWhenNull("IOMFieldEmissionSource");
                // Only a gun source exposes the field emission interface; any other source type is
                // rejected here before the cast.
                if (source.Type != enSourceType.enGun)
                {
                    throw new SourceException("Source type not supported.");
                }

                return source.As<IFieldEmissionSource>().ThrowWhenNull("IOMFieldEmissionSource");
            }
        }

        /// <summary>
        /// Gets access to the IOM field emission source alignment object.
        /// </summary>
        protected IFieldEmissionSourceAlignments IOMFieldEmissionSourceAlignments => IOMFieldEmissionSource.As<IFieldEmissionSourceAlignments>().ThrowWhenNull("IOMFieldEmissionSourceAlignments");

        /// <summary>
        /// Gets access to the IOM field emission FEG1 source alignment object.
        /// </summary>
        protected IFeg1SourceAlignments IOMFeg1SourceAlignments => IOMFieldEmissionSourceAlignments.As<IFeg1SourceAlignments>();

        /// <summary>
        /// Gets access to the IOM field emission gun readouts.
        /// </summary>
        protected IFieldEmissionGunReadouts2 IOMFieldEmissionGunReadouts2 => IOMFieldEmissionGun.Readouts.As<IFieldEmissionGunReadouts2>();

        /// <summary>
        /// Gets access to the IOM field emission gun object.
        /// </summary>
        protected IFieldEmissionGun2 IOMFieldEmissionGun => IOMSource.Gun.As<IFieldEmissionGun2>().ThrowWhenNull("IOMFieldEmissionGun");

        /// <summary>
        /// Gets access to the IOM field emission gun state object.
        /// </summary>
        protected IFieldEmissionGunState IOMFieldEmissionGunState => IOMFieldEmissionGun.State.As<IFieldEmissionGunState>().ThrowWhenNull("IOMFieldEmissionGunState");

        /// <summary>
        /// Gets access to the IOM field emission gun flashing object.
        /// </summary>
        protected IFieldEmissionGunFlashing IOMFieldEmissionGunFlashing => IOMFieldEmissionGun.Flashing.As<IFieldEmissionGunFlashing>().ThrowWhenNull("IOMFieldEmissionGunFlashing");

        /// <summary>
        /// Gets access to the IOM field emission gun info object.
        /// </summary>
        protected IFieldEmissionGunInfo IOMFieldEmissionGunInfo => IOMFieldEmissionGun.GunInfo.As<IFieldEmissionGunInfo>().ThrowWhenNull("IOMFieldEmissionGunInfo");

        /// <summary>
        /// Gets access to the IOM field emission gun focus index object.
        /// </summary>
        protected IFieldEmissionGunFocusIndex IOMFieldEmissionGunFocusIndex => IOMFieldEmissionGun.Focus.As<IFieldEmissionGunFocusIndex>().ThrowWhenNull("IOMFieldEmissionGunFocusIndex");

        /// <summary>
        /// Gets a value indicating whether the source has FEG1 source alignments
        /// </summary>
        protected override bool HasFeg1SourceAlignments => IOMFeg1SourceAlignments != null;

        /// <summary>
        /// Gets or sets the suppressor voltage.
        /// </summary>
        protected override double SuppressorVoltage
        {
            get => throw new SourceException(Constants.NotSupportedByIOM);

            set => throw new SourceException(Constants.NotSupportedByIOM);
        }

        /// <summary>
        /// Gets the emission current.
        /// </summary>
        protected override double EmissionCurrent => IOMFieldEmissionSourceAlignments.EmissionCurrent;

        /// <summary>
        /// Gets a vlaue inidicating if beam current is supported.
        /// </summary>
        protected override bool IsBeamCurrentSupported => CacheProperty(() => IOMFieldEmissionGunReadouts2?.IsBeamCurrentSupported ?? false);

        /// <summary>
        /// Gets the beam current.
        /// </summary>
        protected override double BeamCurrent
        {
            get
            {
                // Checked first because the readouts interface may be absent when beam current is
                // unsupported, and reading it would then dereference null.
                if (!IsBeamCurrentSupported)
                {
                    throw new NotSupportedException(Constants.NotSupportedByIOM);
                }

                return IOMFieldEmissionGunReadouts2.BeamCurrent;
            }
        } 
        
        /// <summary>
        /// Gets or sets the extractor limit.
        /// </summary>
        protected override double ExtractorLimit
        {
            get => IOMFieldEmissionSourceAlignments.ExtractorLimit;

            set => IOMFieldEmissionSourceAlignments.SetExtractorLimit(value);
        }

        /// <summary>
        /// Gets or sets the extractor voltage.
        /// </summary>
        protected override double ExtractorVoltage
        {
            get => IOMFieldEmissionSourceAlignments.ExtractorVoltage;

            // The async setter is fired and not awaited, so a read of ExtractorVoltage straight
            // after a set may still return the old value.
            set => IOMFieldEmissionSourceAlignments.SetExtractorVoltageAsync(value);
        }

        /// <summary>
        /// Gets the source state.
        /// </summary>
        protected override FieldEmissionSourceState State => IOMFieldEmissionGunState.State.ToOmpFieldEmissionSourceState();

        /// <summary>
        /// Gets the remaining start time.
        /// </summary>
        protected override double RemainingStartTime => TimeSpan.FromSeconds(IOMFieldEmissionGunState.RemainingRampingTime).TotalMinutes;

        /// <summary>
        /// Gets or sets the filament limit.
        /// </summary>
        protected override double FilamentLimit
        {
            get => IOMFieldEmissionSourceAlignments.FilamentLimit;

            set => IOMFieldEmissionSourceAlignments.SetFilamentLimit(value);
        }

        /// <summary>
        /// Gets or sets the extractor user setting.
        /// </summary>
        protected override double ExtractorUserSetting
        {
            get => IOMFieldEmissionSourceAlignments.ExtractorUserSetting;

            // As with the extractor voltage, the user setting is applied asynchronously and the
            // setter returns before it takes effect.
            set => IOMFieldEmissionSourceAlignments.SetExtractorUserSettingAsync(value);
        }

        /// <summary>
        /// Gets the Feg Flashing object.
        /// </summary>
        protected override IFegFlashing FegFlashing => CacheProperty(() => new FegFlashing(DisposeStack, PlatformAccess, Instrument, IOMFieldEmissionGunFlashing));

        /// <summary>
        /// Gets the tip type.
        /// </summary>
        protected override FegType TipType => CacheProperty(() => IOMFieldEmissionGunInfo.TipType.ToOmpTipType());

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldEmissionSource2_1"/> class.
        /// </summary>
        /// <param name="disposeStack">The dispose stack.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The OMP instrument interface.</param>
        /// <param name="iomSource">The IOM source front room reference.</param>
        public FieldEmissionSource2_1(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, ISource2_1 iomSource)
            : base(disposeStack, platformAccess, instrument, iomSource)
        {
            IFieldEmissionGunStateEvents_Event fieldEmissionGunStateEvents = IOMFieldEmissionGunState.As<IFieldEmissionGunStateEvents_Event>().ThrowWhenNull("IOMIFieldEmissionGunStateEvents");
            IFieldEmissionSourceEvents_Event fieldEmissionSourceEvents = IOMFieldEmissionSource.As<IFieldEmissionSourceEvents_Event>().ThrowWhenNull("IOMIFieldEmissionSourceEvents");

            // Both event sources are resolved before subscribing, so a missing events interface
            // throws from the constructor and no handler is left attached to only one of them.
            SubscribeToEvents(
                fieldEmissionGunStateEvents,
                fieldEmissionSourceEvents);
        }

        #endregion

        #region Functions

        /// <inheritdoc />
        protected override void PowerUp()
        {
            // Each power change is a start request followed by a blocking wait, so the caller is
            // held until the gun reports the new state.
            IOMFieldEmissionGunState.StartPoweringOn();
            IOMFieldEmissionGunState.WaitForPoweredOn();
        }

        /// <inheritdoc />
        protected override void PowerDown()
        {
            IOMFieldEmissionGunState.StartPoweringOff();
            IOMFieldEmissionGunState.WaitForPoweredOff();
        }

        /// <inheritdoc />
        protected override void ColdStart()
        {
            // Cold and warm start issue the same ramp-up request and, unlike Operate, return
            // without waiting for the operate state.
            IOMFieldEmissionGunState.StartRampingUp();
        }

        /// <inheritdoc />
        protected override void WarmStart()
        {
            IOMFieldEmissionGunState.StartRampingUp();
        }

        /// <inheritdoc />
        protected override void Stop()
        {
            IOMFieldEmissionGunState.StartRampingDown();
            // Ramping down ends in the powered-on state, not powered off, so Stop waits for
            // powered on; the gun stays powered and can be ramped up again with Operate.
            IOMFieldEmissionGunState.WaitForPoweredOn();
        }

        /// <inheritdoc />
        protected override void Operate()
        {
            // Starting the ramp before waiting matters: WaitForOperate only blocks until the gun
            // reports operate, it does not begin the transition itself.
            IOMFieldEmissionGunState.StartRampingUp();
            IOMFieldEmissionGunState.WaitForOperate();
        }

        /// <inheritdoc />
        protected override void StandBy()
        {
            throw new SourceException(Constants.NotSupportedByIOM);
        }

        /// <inheritdoc />
        protected override void ServiceMode()
        {
            throw new SourceException(Constants.NotSupportedByIOM);
        }

        /// <inheritdoc />
        protected override double GetGunLensSetting()
        {
            // This gun is driven through coarse and fine focus indices only; a single lens setting
            // value is not available.
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        protected override GunLens GetGunLens()
        {
            // Coarse maps to MainIndex and Fine to FineIndex; SetGunLens uses the same mapping in
            // reverse.
            FegFocusIndex fegFocusIndex = IOMFieldEmissionGunFocusIndex.FocusIndex;

            GunLens gunLens = new GunLens
            {
                MainIndex = fegFocusIndex.Coarse,
                FineIndex = fegFocusIndex.Fine
            };

            return gunLens;
        }

        /// <inheritdoc />
        protected override void SetGunLensSetting(double value)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        protected override void SetGunLens(GunLens gunLens)
        {
            IOMFieldEmissionGunFocusIndex.StartFocusing(new FegFocusIndex
            {
                Coarse = gunLens.MainIndex,
                Fine = gunLens.FineIndex
            });

            // Blocks until focusing completes, so a GetGunLens call afterwards reports the
            // requested indices.
            IOMFieldEmissionGunFocusIndex.WaitForFocused();
        }

        /// <inheritdoc />
        protected override bool IsFineGunLensAvailable() => true;

        private void SubscribeToEvents(
            IFieldEmissionGunStateEvents_Event fieldEmissionGunStateEvents,
            IFieldEmissionSourceEvents_Event fieldEmissionSourceEvents)
        {
            // Associate registers the matching unsubscribe on DisposeStack, so handlers are
            // detached when the stack is disposed rather than kept alive by the COM event source.
            fieldEmissionGunStateEvents.Associate(DisposeStack, events => events.StateChanged += OnStateChanged, events => events.StateChanged -= OnStateChanged);
            fieldEmissionSourceEvents.Associate(DisposeStack, events => events.GunlensSettingChanged += OnGunLensSettingChanged, events => events.GunlensSettingChanged -= OnGunLensSettingChanged);
        }

        private void OnStateChanged(enFieldEmissionGunState val)
        {
            // The native gun state is converted to the OMP state, using the same conversion as the
            // State property, before listeners are notified.
            RaiseStateChanged(val.ToOmpFieldEmissionSourceState());
        }

        private void OnGunLensSettingChanged(double val)
        {
            // The new value is not forwarded; listeners are only notified and must read the lens
            // again.
            RaiseGunLensSettingChanged();
        }
        #endregion
    }
}
