/*
 * Exposes an aberration-free image beam shift to callers through IAberrationFreeImageBeamShift,
 * while derived classes do the hardware work. Each interface member is an explicit implementation
 * that calls a protected abstract counterpart inside COMUtils.Try. It passes OmpException as the
 * exception type and a callback that rewrites the message through ErrorCodes.OverrideCOMMessage
 * with the member's name. The constructor stores the platform, instrument and optics handles a
 * subclass needs. Subclasses call RaiseIsEnabledChanged to report enable-state changes to
 * interface subscribers.
 */
using Rendario;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using System;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
    public abstract class AberrationFreeImageBeamShiftBase<TIOMIOptics> : CacheableModel, IAberrationFreeImageBeamShift 
        where TIOMIOptics : class
    {
        /// <summary>
        /// Kept private so only this class can raise it; the explicit interface event below just
        /// forwards add and remove to this backing field.
        /// </summary>
        private event EventHandler<EventArgs<bool>> IsEnabledChanged;
        event EventHandler<EventArgs<bool>> IAberrationFreeImageBeamShift.IsEnabledChanged
        {
            add => IsEnabledChanged += value;
            remove => IsEnabledChanged -= value;
        }

        protected abstract bool IsEnabled { get; }
        bool IAberrationFreeImageBeamShift.IsEnabled =>
            COMUtils.Try(() => IsEnabled, typeof(OmpException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IsEnabled)), null, true, null, null);

        protected abstract bool IsCalibrated { get; }
        bool IAberrationFreeImageBeamShift.IsCalibrated =>
            COMUtils.Try(() => IsCalibrated, typeof(OmpException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IsCalibrated)), null, true, null, null);

        protected abstract bool IsAllowed { get; }
        bool IAberrationFreeImageBeamShift.IsAllowed =>
            COMUtils.Try(() => IsAllowed, typeof(OmpException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IsAllowed)), null, true, null, null);

        protected abstract void Enable();
        void IAberrationFreeImageBeamShift.Enable() =>
            COMUtils.Try(Enable, typeof(OmpException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Enable)), null, true, null, null);

        protected abstract void Disable();
        void IAberrationFreeImageBeamShift.Disable() =>
            COMUtils.Try(Disable, typeof(OmpException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Disable)), null, true, null, null);

        protected ILogMessage Log { get; }
        protected IPlatformAccess PlatformAccess { get; }
        protected IInstrument Instrument { get; }
        protected TIOMIOptics IOMOptics { get; }

        protected AberrationFreeImageBeamShiftBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMIOptics iomOptics) :
            base(disposeStack)
        {
            // Each of the three dependencies goes through ThrowWhenNull, so subclasses can use
            // them without their own null checks; disposeStack is handed to the base without a
            // check here.
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMOptics = iomOptics.ThrowWhenNull(nameof(iomOptics));
            // GetType() returns the runtime subclass, so log entries name the concrete
            // implementation rather than this base.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        protected void RaiseIsEnabledChanged(bool value)
        {
            // Handlers are not called inline but posted to the platform event dispatcher at
            // Content priority. The value is captured in the closure. The event field is read only
            // when the posted action runs, so handlers subscribed by then receive it.
            PlatformAccess.EventDispatcher.Post(() =>
            {
                IsEnabledChanged?.Invoke(this, new EventArgs<bool>(value));
            }, DispatcherPriority.Content);
        }
    }
}
