/*
 * Wraps a subclass-supplied door-hatch implementation behind the IUserDoorHatch interface. Each
 * interface operation and property forwards to a protected abstract member through COMUtils.Try,
 * which is given UserDoorHatchException and a callback that passes the error to
 * IOM4.ErrorCodes.OverrideCOMMessage together with the operation's name. Subclasses report state
 * and control-permission changes through the two protected Raise methods. These queue the event on
 * the platform's event dispatcher at low priority instead of invoking it directly.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.Core.Utilities.Extensions;

namespace TemApp.OneOmp.Base
{
    public abstract class UserDoorHatchBase<TIOMIUserDoorHatch> : DisposableObjectBase, IUserDoorHatch where TIOMIUserDoorHatch : class
    {
        protected IPlatformAccess PlatformAccess { get; }
        protected TIOMIUserDoorHatch IOMIUserDoorHatch { get; }

        /// <summary>
        /// disposeStack goes to DisposableObjectBase. A null iomUserDoorHatch makes ThrowWhenNull
        /// throw, naming that parameter, before the object is usable.
        /// </summary>
        protected UserDoorHatchBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMIUserDoorHatch iomUserDoorHatch) : base(disposeStack)
        {
            PlatformAccess = platformAccess;
            IOMIUserDoorHatch = iomUserDoorHatch.ThrowWhenNull(nameof(iomUserDoorHatch));
            IOMIUserDoorHatch.ThrowWhenNull(nameof(IOMIUserDoorHatch));
        }


        event EventHandler<Rendario.EventArgs<UserDoorHatchState>> IUserDoorHatch.StateChanged
        {
            add => StateChanged += value;
            remove => StateChanged -= value;
        }

        event EventHandler<Rendario.EventArgs<bool>> IUserDoorHatch.IsControlAllowedChanged
        {
            add => IsControlAllowedChanged += value;
            remove => IsControlAllowedChanged -= value;
        }

        /// <summary>
        /// Always true. It is not routed through COMUtils.Try, and subclasses have no member to
        /// override it with.
        /// </summary>
        bool IUserDoorHatch.IsAvailable => true;

        /// <summary>
        /// Each explicit member passes its own abstract counterpart to COMUtils.Try, so the error
        /// passed to OverrideCOMMessage carries the caller-facing name, e.g. "StartOpen".
        /// </summary>
        void IUserDoorHatch.StartOpen() =>
            COMUtils.Try(StartOpen, typeof(UserDoorHatchException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, "StartOpen"));

        void IUserDoorHatch.WaitForOpened() => 
            COMUtils.Try(WaitForOpened, typeof(UserDoorHatchException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, "WaitForOpened"));

        void IUserDoorHatch.StartClose() => 
            COMUtils.Try(StartClose, typeof(UserDoorHatchException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, "StartClose"));

        void IUserDoorHatch.WaitForClosed() => 
            COMUtils.Try(WaitForClosed, typeof(UserDoorHatchException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, "WaitForClosed"));

        UserDoorHatchState IUserDoorHatch.State => 
            COMUtils.Try(()=> State, typeof(UserDoorHatchException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(State)));

        bool IUserDoorHatch.IsControlAllowed => 
            COMUtils.Try(()=> IsControlAllowed, typeof(UserDoorHatchException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(IsControlAllowed)));


        /// <summary>
        /// The abstract members carry the actual hatch behaviour and may throw freely. Callers
        /// reach them only through the wrapped interface members above.
        /// </summary>
        protected abstract void StartOpen();
        protected abstract void WaitForOpened();
        protected abstract void StartClose();
        protected abstract void WaitForClosed();
        protected abstract UserDoorHatchState State { get; }
        protected abstract bool IsControlAllowed { get; }


        private event EventHandler<Rendario.EventArgs<UserDoorHatchState>> StateChanged;
        /// <summary>
        /// The lambda captures the state argument, so handlers receive the value current at the
        /// time of the call. The StateChanged field is read only when the dispatcher runs the
        /// delegate, so subscribers added before then are also notified.
        /// </summary>
        protected void RaiseStateChanged(UserDoorHatchState state) => 
            PlatformAccess.EventDispatcher.Post(() => { StateChanged?.Invoke(this, new Rendario.EventArgs<UserDoorHatchState>(state)); }, DispatcherPriority.Low);

        private event EventHandler<Rendario.EventArgs<bool>> IsControlAllowedChanged;
        protected void RaiseIsControlAllowedChanged(bool isControlAllowed) => 
            PlatformAccess.EventDispatcher.Post(() => { IsControlAllowedChanged?.Invoke(this, new Rendario.EventArgs<bool>(isControlAllowed)); }, DispatcherPriority.Low);
    }
}
