/*
 * Reports which specimen holder the stage has selected and supplies the holder-safety helper. The
 * selected-holder event is subscribed in the constructor through the separately supplied events
 * object. Each event rebuilds the holder from the stage and raises it. The safety helper comes
 * from CacheProperty: a real SpecimenHolderSafety when the stage exposes that interface, otherwise
 * the unavailable singleton.
 */
using Rendario.Applications.Common.Omp.Interface;
using Log = Rendario.Applications.Common.Logging.Log;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Generic.Pillar;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class SpecimenHolderLoading : SpecimenHolderLoadingBase<IomStageRCW.IStage>
    {
		#region Constructors
		public SpecimenHolderLoading(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IomStageRCW.IStage iomStage, IomStageRCW.IStageEvents_Event iomStageEvents)
			: base(disposeStack, platformAccess, instrument, iomStage)
		{
            SubscribeToEvents(iomStageEvents);
		}
		#endregion Constructors

		#region Properties
		/// <summary>
		/// A new SpecimenHolder is built on every read from the stage's current selection,
		/// converting its type, axis type and axis movement.
		/// </summary>
		protected override ISpecimenHolder SelectedSpecimenHolder
        {
            get
            {
                var iomSpecimenHolder = IOMStage.SelectedSpecimenHolder;
                return new SpecimenHolder(iomSpecimenHolder.Name, iomSpecimenHolder.Type.ToOmpHolder(),
                                          iomSpecimenHolder.AxisType.ToOmpHolderAxisType(),
                                          iomSpecimenHolder.AxisMovement.ToOmpHolderAxisMovement());
            }
        }

		protected override ISpecimenHolderSafety SpecimenHolderSafety => CacheProperty<ISpecimenHolderSafety>(() =>
		{
			var iomSpecimenHolderSafety = IOMStage.As<IomStageRCW.ISpecimenHolderSafety>();
			// A stage that does not expose ISpecimenHolderSafety gives null here and takes the
			// fallback below.
			if (iomSpecimenHolderSafety != null)
			{
				return new SpecimenHolderSafety(DisposeStack, PlatformAccess, Instrument, iomSpecimenHolderSafety);
			}

			Log.Developer1.Information("Specimen Holder Safety not available, returning UnAvailableSpecimenHolderSafety.");
			return UnAvailableSpecimenHolderSafety.Instance;
		});
		#endregion Properties

		#region Private Methods
		private void SubscribeToEvents(IomStageRCW.IStageEvents_Event iomStageEvents)
        {
            DisposeStack.Push(iomStageEvents.Associate(i => i.SelectedHolderChanged += OnSelectedHolderChanged,
                                                       i => i.SelectedHolderChanged -= OnSelectedHolderChanged));
        }

        private void OnSelectedHolderChanged(string name)
        {
            // The holder name carried by the event is ignored; the whole holder is read again from
            // the stage.
            RaiseSelectedHolderChanged(SelectedSpecimenHolder);
        }
		#endregion Private Methods
	}
}
