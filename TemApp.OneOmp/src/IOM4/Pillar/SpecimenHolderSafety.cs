/*
 * Wraps the IOM specimen holder safety interface. Exchange safety and the warning list are read
 * from it on each access. Its exchange-safety-changed event is forwarded, with the subscription
 * pushed onto the dispose stack in the constructor.
 */
using System.Linq;
using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class SpecimenHolderSafety : SpecimenHolderSafetyBase<IomStageRCW.ISpecimenHolderSafety>
    {
        private IomStageRCW.ISpecimenHolderSafetyEvents_Event IOMSpecimenHolderSafetyEvents { get; }

        #region Protected overrides

        /// <summary>
        /// Always reports available. SpecimenHolderLoading uses a separate unavailable object when
        /// the stage lacks this interface.
        /// </summary>
        protected override bool Available => true;
        protected override bool IsSpecimenHolderExchangeSafe => IOMISpecimenHolderSafety.IsExchangeSafe;

        protected override IList<SpecimenHolderSafetyWarning> ExchangeWarnings
        {
            // The warnings are walked through their enumerator, and items of type
            // ISpecimenHolderExchangeWarning are mapped by Id. A new list is built on every read.
            get => IOMISpecimenHolderSafety.GetExchangeWarnings().GetEnumerator().OfType<IomStageRCW.ISpecimenHolderExchangeWarning>().Select(e => e.Id.ToOmpSpecimenHolderSafetyWarning()).ToList();
        }

        #endregion

        public SpecimenHolderSafety(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IomStageRCW.ISpecimenHolderSafety iomSpecimenHolderSafety)
			:base(disposeStack, platformAccess, instrument, iomSpecimenHolderSafety)
        {
            IOMSpecimenHolderSafetyEvents = iomSpecimenHolderSafety.As<IomStageRCW.ISpecimenHolderSafetyEvents_Event>().ThrowWhenNull("IOMISpecimenHolderSafetyEvents");

            SubscribeToEvents();
        }

        private void SubscribeToEvents()
        {
            DisposeStack.Push(IOMSpecimenHolderSafetyEvents.Associate(i => i.ExchangeSafetyChanged += OnSafetyChanged,
                                                                      i => i.ExchangeSafetyChanged -= OnSafetyChanged));
        }

        private void OnSafetyChanged(bool activeWarnings)
        {
            // The activeWarnings flag from the event is passed on unchanged.
            RaiseSafetyChanged(activeWarnings);
        }
    }
}
