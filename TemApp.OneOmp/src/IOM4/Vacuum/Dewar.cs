using Rendario.Applications.Common.Omp.Interface;
using RenleFen;
using System;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.Vacuum
{
    /// <summary>
    /// Implements <see cref="IDewar"/> for IOM4.
    /// </summary>
    public class Dewar : DewarBase<ILevelDewar>
    {
        /// <inheritdoc/>
        protected override double RefrigerantLevel => IOMLevelDewar.GetRefrigerantLevel();

        /// <inheritdoc/>
        protected override double RemainingTime => IOMLevelDewar.GetRemainingTime();

        /// <inheritdoc/>
        protected override DewarId Type => IOMLevelDewar.GetType().ToOmpDewarId();

        /// <summary>
        /// Initializes a new instance of the <see cref="Dewar" /> class.
        /// </summary>
        /// <param name="disposeStack">The object's disposal stack used to dipose system resources.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomLevelDewar">The IOM dewar device.</param>
        public Dewar(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, ILevelDewar iomLevelDewar) : base(disposeStack, platformAccess, instrument, iomLevelDewar)
        {
            // Throws at construction when the dewar lacks the event interface, so a dewar that
            // cannot report level changes is never created.
            IDewarEvents_Event iomIDewarEvents = iomLevelDewar.As<IDewarEvents_Event>().ThrowWhenNull("IOMIDewarEvents");

            // Subscribing in the constructor ties the handler's lifetime to the dispose stack,
            // which detaches it when the object is disposed.
            SubscribeToEvents(iomIDewarEvents);
        }

        /// <summary>
        /// Subscribes to dewar events and pushes <see cref="IDisposable"/> to dispose stack.
        /// </summary>
        private void SubscribeToEvents(IDewarEvents_Event events)
        {
            // Associate pairs attach with detach, and the resulting disposable goes on the stack
            // so the handler is removed on disposal instead of keeping this object alive through
            // the hardware's event source.
            DisposeStack.Push(events.Associate(
                e => e.OnRefrigerantLevelChanged += OnRefrigerantLevelChanged,
                e => e.OnRefrigerantLevelChanged -= OnRefrigerantLevelChanged));
        }

        #region IOMClient.IDewarEvents_Event Event Handlers
        /// <summary>
        /// Forwards the raw level unchanged; any conversion is left to the base class.
        /// </summary>
        private void OnRefrigerantLevelChanged(double value) => RaiseRefrigerantLevelChanged(value);
        #endregion IOMClient.IDewarEvents_Event Event Handlers
    }
}
