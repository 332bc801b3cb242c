/*
 * Adapts a gun source object from the COM interop layer to the field emission source base class.
 * Each alignment member reaches the hardware through a chain of casts: the source must report type
 * fe, it is cast to IFieldEmissionSource, then to IFieldEmissionSourceAlignments, and optionally
 * to IFeg1SourceAlignments for the gun lens. The commands and several setters call asynchronous
 * IOM methods and ignore their return values. Members the IOM layer lacks throw SourceException,
 * except BeamCurrent, which throws NotSupportedException.
 */
using System;
using TemApp.Core.Utilities.Extensions;
using IomGunRCW;
using TemApp.OneOmp.Generic.Pillar;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using Rendario.Applications.Common.Omp.Interface;
using ISource = IomGunRCW.ISource;
using IFieldEmissionSource = IomGunRCW.IFieldEmissionSource;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class FieldEmissionSource : FieldEmissionSourceBase<ISource>
    {
        #region overriden properties
        protected IFieldEmissionSource IOMFieldEmissionSource
        {
            get
            {
                // The type check runs on every access, so any member using this property throws
                // SourceException for a source that is not field emission, before any cast is
                // attempted.
                if (IOMSource.Type != enSourceType.fe)
                    throw new SourceException("Source type not supported.");

                return IOMSource.As<IFieldEmissionSource>().ThrowWhenNull("FieldEmissionSource");
            }
        }

        protected IFieldEmissionSourceAlignments IOMFieldEmissionSourceAlignments
        {
            get
            {
                return IOMFieldEmissionSource.As<IFieldEmissionSourceAlignments>()
                    .ThrowWhenNull("IOMFieldEmissionSourceAlignments");
            }
        }

        protected IFeg1SourceAlignments IOMFeg1SourceAlignments
        {
            get
            {
                // Unlike the two properties above, this one applies no ThrowWhenNull. A null
                // result means the source has no FEG1 alignments, which HasFeg1SourceAlignments
                // reports.
                return IOMFieldEmissionSourceAlignments.As<IFeg1SourceAlignments>();
            }
        }

        protected override bool HasFeg1SourceAlignments
        {
            get { return IOMFeg1SourceAlignments != null; }
        }

        protected override double SuppressorVoltage
        {
            get { throw new SourceException(Constants.NotSupportedByIOM); }
            set { throw new SourceException(Constants.NotSupportedByIOM); }
        }

        protected override double EmissionCurrent
        {
            get { return IOMFieldEmissionSourceAlignments.EmissionCurrent; }
        }

        protected override bool IsBeamCurrentSupported
        {
            get { return false; }
        }

        /// <summary>
        /// IsBeamCurrentSupported is false, and reading this property throws NotSupportedException
        /// rather than SourceException.
        /// </summary>
        protected override double BeamCurrent
        {
            get { throw new NotSupportedException(Constants.NotSupportedByIOM); }
        }

        protected override double ExtractorLimit
        {
            get { return IOMFieldEmissionSourceAlignments.ExtractorLimit; }
            set { IOMFieldEmissionSourceAlignments.SetExtractorLimit(value); }
        }

        protected override double ExtractorVoltage
        {
            get { return IOMFieldEmissionSourceAlignments.ExtractorVoltage; }
            // The Async variant is called and its return value is not used, so nothing here waits
            // for the extractor voltage to change.
            set { IOMFieldEmissionSourceAlignments.SetExtractorVoltageAsync(value); }
        }

        protected override FieldEmissionSourceState State
        {
            get { return IOMFieldEmissionSourceAlignments.AlignmentsState.ToOmpFieldEmissionSourceState(); }
        }

        protected override double RemainingStartTime
        {
            // The IOM value is read as seconds and returned in minutes; for example, 90 seconds
            // becomes 1.5.
            get { return TimeSpan.FromSeconds(IOMFieldEmissionSource.RemainingStartTime).TotalMinutes; }
        }

        protected override double FilamentLimit
        {
            get { return IOMFieldEmissionSourceAlignments.FilamentLimit; }
            set { IOMFieldEmissionSourceAlignments.SetFilamentLimit(value); }
        }

        protected override double ExtractorUserSetting
        {
            get
            {
                return IOMFieldEmissionSourceAlignments.ExtractorUserSetting;
            }
            set
            {
               IOMFieldEmissionSourceAlignments.SetExtractorUserSettingAsync(value);
            }
        }

        protected override IFegFlashing FegFlashing
        {
            // FEG flashing is not provided through this source, so the base class receives the
            // UnAvailableFegFlashing singleton.
            get { return CacheProperty<IFegFlashing>(() => UnAvailableFegFlashing.Instance); }
        }

        protected override FegType TipType
        {
            get { throw new SourceException(Constants.NotSupportedByIOM); }
        }
        #endregion overriden properties

        #region constructors
        public FieldEmissionSource(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, ISource iomSource)
            : base(disposeStack, platformAccess, instrument, iomSource)
        {
            // Unlike IOMFieldEmissionSource, this cast skips the type check and may yield null.
            // Events are subscribed only when the cast succeeds, so construction does not fail
            // here for a source that is not field emission.
            var tempFieldEmissionSource = IOMSource.As<IFieldEmissionSource>();
            if (tempFieldEmissionSource != null)
                SubscribeToEvents(tempFieldEmissionSource);
        }
        #endregion constructors

        #region overriden methods
        protected override void PowerUp()
        {
            // Each state command calls the matching Async method on the alignments interface and
            // ignores its return value.
            IOMFieldEmissionSourceAlignments.PowerUpAsync();
        }
        protected override void PowerDown()
        {
            IOMFieldEmissionSourceAlignments.PowerDownAsync();
        }
        protected override void ColdStart()
        {
            IOMFieldEmissionSourceAlignments.ColdStartAsync();
        }

        protected override void WarmStart()
        {
            IOMFieldEmissionSourceAlignments.WarmStartAsync();
        }
        protected override void Stop()
        {
            IOMFieldEmissionSourceAlignments.StopAsync();
        }
        protected override void Operate()
        {
            IOMFieldEmissionSourceAlignments.OperateAsync();
        }
        protected override void StandBy()
        {
            IOMFieldEmissionSourceAlignments.StandbyAsync();
        }

        protected override void ServiceMode()
        {
            throw new SourceException(Constants.NotSupportedByIOM);
        }

        protected override double GetGunLensSetting()
        {
            // IOMFeg1SourceAlignments can be null, so callers are expected to check
            // HasFeg1SourceAlignments before reading or writing the gun lens setting.
            return IOMFeg1SourceAlignments.GunlensSetting;
        }
        protected override void SetGunLensSetting(double value)
        {
            IOMFeg1SourceAlignments.GunlensSetting = value;
        }
        #endregion overriden methods

        #region private methods
        private void SubscribeToEvents(IFieldEmissionSource fieldEmissionSource)
        {
            var eventsInterface = fieldEmissionSource.As<IFieldEmissionSourceEvents_Event>()
                .ThrowWhenNull("IOMIFieldEmissionSourceEvents");
            // Here Associate receives the DisposeStack directly, unlike FegFlashing, which pushes
            // the value that Associate returns.
            eventsInterface.Associate(DisposeStack, OnStateChanged, OnGunLensSettingChanged);
        }

        private void OnStateChanged(enFieldEmissionSourceState val)
        {
            RaiseStateChanged(val.ToOmpFieldEmissionSourceState());
        }

        private void OnGunLensSettingChanged(double val)
        {
            // The new value is not passed on, because the base class event carries no value.
            RaiseGunLensSettingChanged();
        }
#endregion private methods
    }
}
