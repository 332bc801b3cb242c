/*
 * Wraps the COM IVIS object and forwards its state. The constructor requires the object to support
 * the IVIS event interface and throws otherwise. It subscribes to onStateChanged, and the handle
 * pushed on DisposeStack carries the matching unsubscribe. State reads the COM value on each
 * access, and every change event is converted and re-raised.
 */
using BrimeNia;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Generic;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.IOM4
{
    public class IntegratedVibrationIsolationSystem : IntegratedVibrationIsolationSystemBase<IIVIS>
    {
        public IntegratedVibrationIsolationSystem(IDisposeStack disposeStack, IPlatformAccess platformAccess, 
            IInstrument instrument, IIVIS iomIntegratedVibrationIsolationSystem) : 
            base(disposeStack, platformAccess, instrument, iomIntegratedVibrationIsolationSystem)
        {
            // A missing event interface fails construction here instead of leaving an object that
            // never reports state changes.
            var events = iomIntegratedVibrationIsolationSystem.As<IIVISEvents_Event>().ThrowWhenNull("IOMIIVISEvents");

            SubscribeToEvents(events);
        }

        protected override IvisState State => 
            IOMIntegratedVibrationIsolationSystem.State.ToOmpIvisState();

        private void SubscribeToEvents(IIVISEvents_Event events)
        {
            DisposeStack.Push(events.Associate(e => e.onStateChanged += OnStateChanged, e => e.onStateChanged -= OnStateChanged));
        }

        #region Event Handlers
        private void OnStateChanged(enIVISState val)
        {
            RaiseStateChanged(val.ToOmpIvisState());
        }
        #endregion
    }
}
