/*
 * Adapts a hardware-side field emission source object of type TIOMISource to the
 * IFieldEmissionSource interface. Derived classes supply the voltages, currents, limits, state,
 * tip type and the power and start-mode operations. This base class adds gun lens handling on top
 * of a single double setting whose integer part is the main index and whose first decimal is the
 * fine index. Every interface member calls its protected counterpart inside COMUtils.Try with
 * SourceException and a callback that overrides the COM message with the member's name. State and
 * gun lens changes reach subscribers through posts to the platform event dispatcher.
 */
using System;

using Rendario.Applications.Common.Omp.Interface;

using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Derives from CacheableModel rather than a plain disposable base; the dispose stack is handed
    /// to that base constructor.
    /// </summary>
    public abstract class FieldEmissionSourceBase<TIOMISource> : CacheableModel, IFieldEmissionSource
        where TIOMISource : class
    {
        #region Private fields
        /// <summary>
        /// Backing delegates, reachable from outside only through the explicit IFieldEmissionSource
        /// event accessors.
        /// </summary>
        private event FieldEmissionSourceStateEventHandler StateChanged;
        private event EventHandler<EventArgs> GunLensSettingChanged;
        #endregion

        #region Protected properties
        protected IPlatformAccess PlatformAccess { get; }
        protected IInstrument Instrument { get; }
        protected TIOMISource IOMSource { get; }
        #endregion

        #region Constructors
        protected FieldEmissionSourceBase(IDisposeStack disposeStack, IPlatformAccess platformAccess,
            IInstrument instrument, TIOMISource iomSource)
            : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMSource = iomSource.ThrowWhenNull(nameof(iomSource));
        }
        #endregion

        #region Protected properties
        /// <summary>
        /// Gates all gun lens members: when false, GetGunLens returns an empty GunLens, while
        /// SetGunLens and IsFineGunLensAvailable throw SourceException.
        /// </summary>
        protected abstract bool HasFeg1SourceAlignments { get; }
        protected abstract double SuppressorVoltage { get; set; }
        protected abstract double EmissionCurrent { get; }
        protected abstract bool IsBeamCurrentSupported { get; }
        protected abstract double BeamCurrent { get; }
        protected abstract double ExtractorLimit { get; set; }
        protected abstract double ExtractorVoltage { get; set; }
        protected abstract FieldEmissionSourceState State { get; }
        protected abstract double RemainingStartTime { get; }
        protected abstract double FilamentLimit { get; set; }
        protected abstract double ExtractorUserSetting { get; set; }
        protected abstract FegType TipType { get; }
        #endregion

        #region Protected functions to override
        protected abstract void PowerUp();
        protected abstract void PowerDown();
        protected abstract void ColdStart();
        protected abstract void WarmStart();
        protected abstract void Stop();
        protected abstract void Operate();
        protected abstract void StandBy();
        protected abstract void ServiceMode();
        protected abstract double GetGunLensSetting();
        protected abstract void SetGunLensSetting(double value);
        /// <summary>
        /// Exposed through IFieldEmissionSource.FegFlashing under the same COMUtils.Try wrapping as
        /// the other members.
        /// </summary>
        protected abstract IFegFlashing FegFlashing { get; }
        #endregion

        #region Protected functions
        protected void RaiseStateChanged(FieldEmissionSourceState fieldEmissionSourceState)
        {
            // Posted at low priority, so handlers run later on the dispatcher and see the state
            // value captured here, not a re-read one.
            PlatformAccess.EventDispatcher.Post(() => { StateChanged?.Invoke(fieldEmissionSourceState); },
                DispatcherPriority.Low);
        }

        protected void RaiseGunLensSettingChanged()
        {
            // The sender is this object and the arguments are always EventArgs.Empty; subscribers
            // must read the new value through GetGunLens.
            PlatformAccess.EventDispatcher.Post(() => { GunLensSettingChanged?.Invoke(this, EventArgs.Empty); },
                DispatcherPriority.Low);
        }

        /// <summary>
        /// Splits the raw gun lens setting into indices; without FEG1 source alignments the GunLens
        /// is returned exactly as constructed.
        /// </summary>
        protected virtual GunLens GetGunLens()
        {
            var gunLens = new GunLens();

            if (!HasFeg1SourceAlignments)
            {
                return gunLens;
            }

            var setting = GetGunLensSetting();
            // Example: a setting of 2.5 gives MainIndex 2, and (int)(25.0) % 10 gives FineIndex 5;
            // the cast binds before %, so only the first decimal survives.
            gunLens.MainIndex = (int) Math.Floor(setting);
            gunLens.FineIndex = (int) (setting * 10) % 10;

            return gunLens;
        }

        /// <summary>
        /// Writes main plus fine/10 as the setting, then reads it back, so a device that ignores
        /// the fractional part is detected rather than silently accepted.
        /// </summary>
        protected virtual void SetGunLens(GunLens gunLens)
        {
            if (!HasFeg1SourceAlignments)
            {
                throw new SourceException("Not supported.");
            }

            double main = gunLens.MainIndex;
            // Example: MainIndex 2 and FineIndex 5 give 5 % 10 = 5, then 0.5, then a setting of
            // 2.5.
            double fine = gunLens.FineIndex % 10;
            fine /= 10;
            var setting = main + fine;

            SetGunLensSetting(setting);

            // The read-back is compared with the caller's FineIndex, not the reduced one, so only
            // values the round trip reproduces pass. A FineIndex of 15 writes 2.5 and reads back
            // 5, which throws.
            var result = GetGunLens();
            if (result.FineIndex != gunLens.FineIndex)
            {
                throw new SourceException("Setting gun lens fine index is not supported.");
            }
        }

        /// <summary>
        /// Answers whether the device accepts fractional gun lens settings. It first checks the
        /// current value and otherwise probes with a temporary 0.1 step that is then undone.
        /// </summary>
        protected virtual bool IsFineGunLensAvailable()
        {
            if (!HasFeg1SourceAlignments)
            {
                throw new SourceException("Not supported.");
            }

            var mainIndex = GetGunLensSetting();
            var fine = mainIndex - (int) mainIndex;
            // A current value that already has a fractional part, such as 3.5, proves fine steps
            // exist without touching the hardware.
            if (Math.Abs(fine) > 1E-16)
            {
                return true;
            }

            // Probes downward first. For a current value of 4, writing 3.9 and reading back 3.9
            // gives a difference of 0.1, so the result is true. A read-back of 4 means the
            // fraction was dropped.
            try
            {
                SetGunLensSetting(mainIndex - 0.1);
                var tempFine = GetGunLensSetting();

                // Restores the original setting before deciding, so the probe leaves the gun lens
                // where it was whenever both calls succeed.
                SetGunLensSetting(mainIndex);
                if (mainIndex - tempFine > 1E-16)
                {
                    return true;
                }
            }
            catch (ArgumentException)
            {
                // Reached when the downward write throws ArgumentException, for example at the
                // bottom of the allowed range; the same probe is repeated 0.1 upward.
                SetGunLensSetting(mainIndex + 0.1);
                var tempFine = GetGunLensSetting();

                SetGunLensSetting(mainIndex);
                if (tempFine - mainIndex > 1E-16)
                {
                    return true;
                }
            }

            // Both probes read back the unchanged whole value, so only integer gun lens settings
            // are treated as available.
            return false;
        }
        #endregion

        #region IFieldEmissionSource
        event FieldEmissionSourceStateEventHandler IFieldEmissionSource.StateChanged
        {
            add => StateChanged += value;
            remove => StateChanged -= value;
        }
        event EventHandler<EventArgs> IFieldEmissionSource.GunlensSettingChanged
        {
            add => GunLensSettingChanged += value;
            remove => GunLensSettingChanged -= value;
        }

        /// <summary>
        /// Getters and setters alike delegate to the protected member inside COMUtils.Try, so a
        /// failure in either direction gets its message overridden with the property name.
        /// </summary>
        double IFieldEmissionSource.SuppressorVoltage
        {
            get => COMUtils.Try(() => SuppressorVoltage, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(SuppressorVoltage)));
            set => COMUtils.Try(() => SuppressorVoltage = value, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(SuppressorVoltage)));
        }

        double IFieldEmissionSource.EmissionCurrent =>
            COMUtils.Try(() => EmissionCurrent, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(EmissionCurrent)));
        bool IFieldEmissionSource.IsBeamCurrentSupported =>
            COMUtils.Try(() => IsBeamCurrentSupported, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(IsBeamCurrentSupported)));
        double IFieldEmissionSource.BeamCurrent =>
            COMUtils.Try(() => BeamCurrent, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(BeamCurrent)));
        double IFieldEmissionSource.ExtractorLimit
        {
            get => COMUtils.Try(() => ExtractorLimit, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(ExtractorLimit)));
            set => COMUtils.Try(() => ExtractorLimit = value, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(ExtractorLimit)));
        }

        double IFieldEmissionSource.ExtractorVoltage
        {
            get => COMUtils.Try(() => ExtractorVoltage, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(ExtractorVoltage)));
            set => COMUtils.Try(() => ExtractorVoltage = value, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(ExtractorVoltage)));
        }

        FieldEmissionSourceState IFieldEmissionSource.State =>
            COMUtils.Try(() => State, typeof(SourceException), x => x.OverrideCOMMessage(nameof(State)));
        FegType IFieldEmissionSource.TipType =>
            COMUtils.Try(() => TipType, typeof(SourceException), x => x.OverrideCOMMessage(nameof(TipType)));
        double IFieldEmissionSource.RemainingStartTime =>
            COMUtils.Try(() => RemainingStartTime, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(RemainingStartTime)));
        double IFieldEmissionSource.FilamentLimit
        {
            get => COMUtils.Try(() => FilamentLimit, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(FilamentLimit)));
            set => COMUtils.Try(() => FilamentLimit = value, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(FilamentLimit)));
        }
        double IFieldEmissionSource.ExtractorUserSetting
        {
            get => COMUtils.Try(() => ExtractorUserSetting, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(ExtractorUserSetting)));
            set => COMUtils.Try(() => ExtractorUserSetting = value, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(ExtractorUserSetting)));
        }

        void IFieldEmissionSource.PowerUp() =>
            COMUtils.Try(PowerUp, typeof(SourceException), x => x.OverrideCOMMessage(nameof(PowerUp)));

        void IFieldEmissionSource.PowerDown() =>
            COMUtils.Try(PowerDown, typeof(SourceException), x => x.OverrideCOMMessage(nameof(PowerDown)));

        void IFieldEmissionSource.ColdStart() =>
            COMUtils.Try(ColdStart, typeof(SourceException), x => x.OverrideCOMMessage(nameof(ColdStart)));

        void IFieldEmissionSource.WarmStart() =>
            COMUtils.Try(WarmStart, typeof(SourceException), x => x.OverrideCOMMessage(nameof(WarmStart)));

        void IFieldEmissionSource.Stop() =>
            COMUtils.Try(Stop, typeof(SourceException), x => x.OverrideCOMMessage(nameof(Stop)));

        void IFieldEmissionSource.Operate() =>
            COMUtils.Try(Operate, typeof(SourceException), x => x.OverrideCOMMessage(nameof(Operate)));

        void IFieldEmissionSource.StandBy() =>
            COMUtils.Try(StandBy, typeof(SourceException), x => x.OverrideCOMMessage(nameof(StandBy)));

        void IFieldEmissionSource.ServiceMode() =>
            COMUtils.Try(ServiceMode, typeof(SourceException), x => x.OverrideCOMMessage(nameof(ServiceMode)));

        /// <summary>
        /// The gun lens members wrap the virtual implementations above, so a derived override still
        /// goes through the same COMUtils.Try handling.
        /// </summary>
        GunLens IFieldEmissionSource.GetGunLens() => COMUtils.Try(GetGunLens, typeof(SourceException),
            x => x.OverrideCOMMessage(nameof(GetGunLens)));
        void IFieldEmissionSource.SetGunLens(GunLens gunLens) => COMUtils.Try(() => SetGunLens(gunLens),
            typeof(SourceException), x => x.OverrideCOMMessage(nameof(SetGunLens)));
        bool IFieldEmissionSource.IsFineGunLensAvailable() => COMUtils.Try(IsFineGunLensAvailable,
            typeof(SourceException), x => x.OverrideCOMMessage(nameof(IsFineGunLensAvailable)));

        /// <summary>
        /// The flashing object is fetched from the derived class on each access, inside the same
        /// SourceException wrapping.
        /// </summary>
        IFegFlashing IFieldEmissionSource.FegFlashing => COMUtils.Try(
            () => FegFlashing,
            typeof(SourceException), x => x.OverrideCOMMessage(nameof(FegFlashing)));
        #endregion
    }
}
