/*
 * Wraps the IOM specimen holder ID object. Holder-ID availability, part number and serial number
 * are read straight from it on each access. Its availability-changed event is forwarded, with the
 * subscription pushed onto the dispose stack in the constructor.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class SpecimenHolderId : SpecimenHolderIdBase<IomStageRCW.ISpecimenHolderId>
    {
        private IomStageRCW.ISpecimenHolderIdEvents_Event IOMISpecimenHolderIdEvents { get; }

        public SpecimenHolderId(IDisposeStack disposeStack, IPlatformAccess platformAccess, IomStageRCW.ISpecimenHolderId iomSpecimenHolderId)
			: base(disposeStack, platformAccess, iomSpecimenHolderId)
		{
		    // The events view must be assigned before SubscribeToEvents runs, because that method
		    // reads it.
		    IOMISpecimenHolderIdEvents = iomSpecimenHolderId.As<IomStageRCW.ISpecimenHolderIdEvents_Event>().ThrowWhenNull(nameof(IOMISpecimenHolderIdEvents));

            SubscribeToEvents();
        }

        private void SubscribeToEvents()
        {
            DisposeStack.Push(IOMISpecimenHolderIdEvents.Associate(i => i.HolderIdAvailabilityChanged += OnHolderIdAvailabilityChanged,
                                                                   i => i.HolderIdAvailabilityChanged -= OnHolderIdAvailabilityChanged));
        }

        private void OnHolderIdAvailabilityChanged(bool idAvailable)
        {
            // The availability flag from the event is passed on unchanged.
            RaiseHolderIdAvailabilityResult(idAvailable);
        }

        protected override bool IsHolderIdAvailable => IOMISpecimenHolderId.IsHolderIdAvailable;
        protected override string PartNumber => IOMISpecimenHolderId.PartNumber;
        protected override string SerialNumber => IOMISpecimenHolderId.SerialNumber;
    }
}
