/*
 * Base for a vibration isolation system wrapper that holds the platform access, the owning
 * instrument and the device object, each required to be non-null. Reading State through the
 * interface is wrapped in COMUtils.Try, which is given OmpException and a message adjusted with
 * the name State. Derived classes report changes through RaiseStateChanged, which posts the event
 * to the platform dispatcher at below-normal priority, so handlers run later on the dispatcher
 * rather than on the caller's thread.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    public abstract class IntegratedVibrationIsolationSystemBase<TIOMIIntegratedVibrationIsolationSystem> :
        DisposableObjectBase, IIntegratedVibrationIsolationSystem where TIOMIIntegratedVibrationIsolationSystem :
        class
    {
        /// <summary>
        /// Private event reachable by subscribers only through the explicit interface accessors
        /// below.
        /// </summary>
        event Action<IvisState> StateChanged;

        protected TemApp.OneOmp.Interfaces.IPlatformAccess PlatformAccess { get; }
        protected IInstrument Instrument { get; }

        protected TIOMIIntegratedVibrationIsolationSystem IOMIntegratedVibrationIsolationSystem { get; }

        protected IntegratedVibrationIsolationSystemBase(IDisposeStack disposeStack, TemApp.OneOmp.Interfaces.IPlatformAccess platformAccess, IInstrument instrument,
            TIOMIIntegratedVibrationIsolationSystem iomIntegratedVibrationIsolationSystem) :
            base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMIntegratedVibrationIsolationSystem = iomIntegratedVibrationIsolationSystem.ThrowWhenNull(nameof(iomIntegratedVibrationIsolationSystem));
        }

        IvisState IIntegratedVibrationIsolationSystem.State => COMUtils.Try(() => State, typeof(OmpException), x => ErrorCodes.OverrideCOMMessage(x, nameof(State)));

        event Action<IvisState> IIntegratedVibrationIsolationSystem.StateChanged
        {
            add => StateChanged += value;
            remove => StateChanged -= value;
        }

        protected abstract IvisState State { get; }

        protected void RaiseStateChanged(IvisState state)
        {
            // The state value is captured when posted; the handler list is read when the
            // dispatcher runs the action, and nothing is raised if no one is subscribed then.
            PlatformAccess.EventDispatcher.Post(() => StateChanged?.Invoke(state), DispatcherPriority.BelowNormal);
        }
    }
}
