/*
 * Connects the field emission gun flashing object from the gun COM interop layer to the shared
 * flashing base class. The start and wait calls pass straight through. The constructor subscribes
 * to the flashing events, and each event is forwarded as a base class event after its enum value
 * is converted.
 */
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using IomGunRCW;
using TemApp.OneOmp.IOM4.Extensions;
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class FegFlashing : FegFlashingBase<IFieldEmissionGunFlashing>
    {
        #region constructors

        public FegFlashing(
            IDisposeStack disposeStack,
            IPlatformAccess platformAccess,
            IInstrument instrument,
            IFieldEmissionGunFlashing iomFegFlashing)
            : base(disposeStack, platformAccess, instrument, iomFegFlashing)
        {
            // The events interface is obtained from the same COM object. If it is missing,
            // ThrowWhenNull throws and construction fails, so every constructed instance has a
            // subscription.
            var events = IOMFegFlashing.As<IFieldEmissionGunFlashingEvents_Event>()
                .ThrowWhenNull("IOMIFieldEmissionGunFlashingEvents");
            SubscribeToEvents(events);
        }

        #endregion constructors

        #region overriden properties

        protected override FegFlashingType AdvisedFlashing
        {
            get
            {
                return IOMFegFlashing.AdvisedFlashing.ToOmpFegFlashingType();
            }
        }

        #endregion overriden properties

        #region overriden methods

        protected override void StartHighTemperatureFlashing()
        {
            IOMFegFlashing.StartHighTemperatureFlashing();
        }

        protected override void StartLowTemperatureFlashing()
        {
            IOMFegFlashing.StartLowTemperatureFlashing();
        }

        protected override void WaitForFlashingCompleted()
        {
            IOMFegFlashing.WaitForFlashingCompleted();
        }

        #endregion overriden methods

        #region private methods

        private void SubscribeToEvents(IFieldEmissionGunFlashingEvents_Event events)
        {
            // The value returned by Associate is pushed onto the DisposeStack, which ties the
            // subscription's lifetime to that stack.
            DisposeStack.Push(events.Associate(OnAdvisedFlashingChanged, OnFlashingCompleted));
        }

        private void OnAdvisedFlashingChanged(enFegFlashingType value)
        {
            RaiseAdvisedFlashingChanged(value.ToOmpFegFlashingType());
        }

        private void OnFlashingCompleted(bool val)
        {
            RaiseFlashingCompleted(val);
        }
#endregion private methods
    }
}
