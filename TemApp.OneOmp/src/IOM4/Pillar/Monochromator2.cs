/*
 * Implements the monochromator base over IMonochromator2. State, X and Y shift offsets and focus
 * are read from the device and its Alignments object, then converted to the OMP types. User shift
 * and focus values are written back to the same alignment entries. The constructor obtains the
 * device's event interface, throwing if it is absent, and subscribes so that each state change is
 * converted and passed to RaiseStateChanged.
 */
using Rendario.Applications.Common.Omp.Interface.Types;
using IomMonochromatorRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Pillar
{
	public class Monochromator2 : MonochromatorBase<IMonochromator2>
	{
		public Monochromator2(IDisposeStack disposeStack, IPlatformAccess platformAccess,
		                      Rendario.Applications.Common.Omp.Interface.IInstrument instrument,
		                      IMonochromator2 iomMonochromator)
			: base(disposeStack, platformAccess, instrument, iomMonochromator)
		{
			// ThrowWhenNull makes construction fail if the monochromator does not provide an event
			// interface, rather than running without state notifications.
			IMonochromatorEvents_Event iomMonochromatorEvents
				= IOMMonochromator.As<IMonochromatorEvents_Event>().ThrowWhenNull("IOMIMonochromatorEvents");

			SubscribeToEvents(iomMonochromatorEvents);
		}

		protected override MonochromatorState State => IOMMonochromator.State.ToOmpMonochromatorState();

		protected override MonochromatorShiftOffset ShiftOffsetX
			=> IOMMonochromator.Alignments.ShiftX.ToOmpMonochromatorShiftOffset();

		protected override MonochromatorShiftOffset ShiftOffsetY
			=> IOMMonochromator.Alignments.ShiftY.ToOmpMonochromatorShiftOffset();

		protected override MonochromatorFocus Focus
			=> IOMMonochromator.Alignments.Focus.ToOmpMonochromatorFocus();

		/// <summary>
		/// X is written before Y as two separate writes. If the X write throws, Y keeps its
		/// previous user value.
		/// </summary>
		protected override void SetUserShiftOffset(double x, double y)
		{
			IOMMonochromator.Alignments.ShiftX.User = x;
			IOMMonochromator.Alignments.ShiftY.User = y;
		}

		protected override void SetUserFocus(double value)
		{
			IOMMonochromator.Alignments.Focus.User = value;
		}

		private void SubscribeToEvents(IMonochromatorEvents_Event events)
		{
			// The association is pushed onto DisposeStack so the subscription's lifetime follows
			// that stack.
			DisposeStack.Push(events.Associate(OnStateChanged));
		}

		private void OnStateChanged(enMonochromatorState state)
		{
			RaiseStateChanged(state.ToOmpMonochromatorState());
		}
	}
}
