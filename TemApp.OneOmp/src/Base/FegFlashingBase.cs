/*
 * Adapts a hardware-side FEG flashing object of type TIOMIFegFlashing to the IFegFlashing and
 * IFegFlashingEvents interfaces. Derived classes supply the advised flashing type and the start
 * and wait operations. This base class routes each public interface call through COMUtils.Try,
 * passing SourceException and a callback that calls OverrideCOMMessage with the member's name.
 * Derived code calls RaiseAdvisedFlashingChanged and RaiseFlashingCompleted. These post the events
 * to the platform event dispatcher at low priority, so subscribers are called from the dispatcher
 * rather than from the caller's stack.
 */
using System;

using Rendario.Applications.Common.Omp.Interface;

using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// The public surface is implemented explicitly, so callers reach it only through IFegFlashing,
    /// while derived classes implement the protected abstract members with the same names.
    /// </summary>
    public abstract class FegFlashingBase<TIOMIFegFlashing> : DisposableObjectBase, IFegFlashing, IFegFlashingEvents
        where TIOMIFegFlashing : class
    {
        #region Private variables
        /// <summary>
        /// Backing delegates for the events; outside code can subscribe only through the explicit
        /// IFegFlashingEvents accessors further down.
        /// </summary>
        private event Action<FegFlashingType> AdvisedFlashingChanged;
        private event Action<bool> FlashingCompleted;
        #endregion

        #region Protected properties
        protected IPlatformAccess PlatformAccess { get; }
        protected IInstrument Instrument { get; }
        protected TIOMIFegFlashing IOMFegFlashing { get; }
        #endregion

        #region Constructors
        protected FegFlashingBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument,
            TIOMIFegFlashing iomFegFlashing)
            : base(disposeStack)
        {
            // Each dependency goes through ThrowWhenNull with its parameter name and is then kept
            // for the object's lifetime in a get-only property.
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMFegFlashing = iomFegFlashing.ThrowWhenNull(nameof(iomFegFlashing));
        }
        #endregion

        #region Protected properties
        /// <summary>
        /// Read by the IFegFlashing.AdvisedFlashing wrapper on every access, so a derived class may
        /// compute it live from the hardware object.
        /// </summary>
        protected abstract FegFlashingType AdvisedFlashing { get; }
        #endregion

        #region Protected functions to override
        protected abstract void StartHighTemperatureFlashing();
        protected abstract void StartLowTemperatureFlashing();
        protected abstract void WaitForFlashingCompleted();
        #endregion

        #region Protected functions
        protected void RaiseAdvisedFlashingChanged(FegFlashingType fegFlashingType)
        {
            // The argument is captured in the lambda, and the subscriber list is read only when
            // the dispatcher runs it, so handlers added or removed in between are honoured.
            PlatformAccess.EventDispatcher.Post(() => { AdvisedFlashingChanged?.Invoke(fegFlashingType); },
                DispatcherPriority.Low);
        }

        protected void RaiseFlashingCompleted(bool succeeded)
        {
            PlatformAccess.EventDispatcher.Post(() => { FlashingCompleted?.Invoke(succeeded); },
                DispatcherPriority.Low);
        }
        #endregion

        #region IFegFlashing
        event Action<FegFlashingType> IFegFlashingEvents.AdvisedFlashingChanged
        {
            add => AdvisedFlashingChanged += value;
            remove => AdvisedFlashingChanged -= value;
        }
        event Action<bool> IFegFlashingEvents.FlashingCompleted
        {
            add => FlashingCompleted += value;
            remove => FlashingCompleted -= value;
        }
        /// <summary>
        /// Returns this object, so the events reached through Events and through a direct
        /// IFegFlashingEvents cast are the same.
        /// </summary>
        IFegFlashingEvents IFegFlashing.Events => this;

        /// <summary>
        /// Each interface member below follows one pattern: it calls the protected member inside
        /// COMUtils.Try with SourceException and an OverrideCOMMessage callback named after that
        /// member.
        /// </summary>
        FegFlashingType IFegFlashing.AdvisedFlashing =>
            COMUtils.Try(() => AdvisedFlashing, typeof(SourceException), x => x.OverrideCOMMessage(nameof(AdvisedFlashing)));

        void IFegFlashing.StartHighTemperatureFlashing()
        {
            COMUtils.Try(StartHighTemperatureFlashing, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(StartHighTemperatureFlashing)));
        }

        void IFegFlashing.StartLowTemperatureFlashing()
        {
            COMUtils.Try(StartLowTemperatureFlashing, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(StartLowTemperatureFlashing)));
        }

        void IFegFlashing.WaitForFlashingCompleted()
        {
            COMUtils.Try(WaitForFlashingCompleted, typeof(SourceException),
                x => x.OverrideCOMMessage(nameof(WaitForFlashingCompleted)));
        }
        #endregion
    }
}
