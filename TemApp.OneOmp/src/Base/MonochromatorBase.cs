/*
 * Adapts a wrapped monochromator object of type TIOMIMonochromator to the IMonochromator and
 * IMonochromatorEvents interfaces. Subclasses implement the abstract state, offset and focus
 * members. The explicit interface members run every read and setter call through COMUtils.Try,
 * naming MonochromatorException and a handler that passes the member's name to
 * ErrorCodes.OverrideCOMMessage. State changes are posted to the platform event dispatcher in the
 * same way as in the camera detector base.
 */
using System;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Logging;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using ILogger = TemApp.Core.Utilities.Logging.ILogger;

namespace TemApp.OneOmp.Base
{
	public abstract class MonochromatorBase<TIOMIMonochromator> : DisposableObjectBase, IMonochromator, IMonochromatorEvents
	where TIOMIMonochromator : class
	{
		protected abstract MonochromatorState State { get; }
		protected abstract MonochromatorShiftOffset ShiftOffsetX { get; }
		protected abstract MonochromatorShiftOffset ShiftOffsetY { get; }
		protected abstract MonochromatorFocus Focus { get; }
		protected abstract void SetUserShiftOffset(double x, double y);
		protected abstract void SetUserFocus(double value);

		private event Action<MonochromatorState> StateChanged;

		protected IPlatformAccess PlatformAccess { get; }
		protected IInstrument Instrument { get; }
		protected TIOMIMonochromator IOMMonochromator { get; }

		/// <summary>
		/// Null dependencies throw immediately instead of surfacing later inside a COMUtils.Try
		/// call.
		/// </summary>
		protected MonochromatorBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMIMonochromator iomMonochromator) : base(disposeStack)
		{
			// Fail-fast if null arguments.
			PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
			Instrument = instrument.ThrowWhenNull(nameof(instrument));
			IOMMonochromator = iomMonochromator.ThrowWhenNull(nameof(iomMonochromator));
		}

		protected void RaiseStateChanged(MonochromatorState state)
		{
			// The null check on StateChanged runs when the dispatcher executes the posted action,
			// not at the time of the raise.
			PlatformAccess.EventDispatcher.Post(() => StateChanged?.Invoke(state));
		}

		#region StateNotify
		/// <summary>
		/// Subscriptions are accepted only through the explicit interface event, which maps onto
		/// the private event raised above.
		/// </summary>
		event Action<MonochromatorState> IMonochromatorEvents.StateChanged
		{
			add => StateChanged += value;
			remove => StateChanged -= value;
		}
		#endregion

		IMonochromatorEvents IMonochromator.Events => this;
		/// <summary>
		/// Each interface getter wraps its abstract counterpart in COMUtils.Try, passing
		/// MonochromatorException as the exception type. It also passes a lambda that gives
		/// ErrorCodes.OverrideCOMMessage the exception and the member name, here State.
		/// </summary>
		MonochromatorState IMonochromator.State =>
			COMUtils.Try
				(() => State,
				typeof(Rendario.Applications.Common.Omp.Interface.Exceptions.MonochromatorException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(State)));
		MonochromatorShiftOffset IMonochromator.ShiftOffsetX =>
			COMUtils.Try
				(() => ShiftOffsetX,
				typeof(Rendario.Applications.Common.Omp.Interface.Exceptions.MonochromatorException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(ShiftOffsetX)));
		MonochromatorShiftOffset IMonochromator.ShiftOffsetY =>
			COMUtils.Try
				(() => ShiftOffsetY,
				typeof(Rendario.Applications.Common.Omp.Interface.Exceptions.MonochromatorException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(ShiftOffsetY)));
		MonochromatorFocus IMonochromator.Focus =>
			COMUtils.Try
				(() => Focus,
				typeof(Rendario.Applications.Common.Omp.Interface.Exceptions.MonochromatorException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(Focus)));

		/// <summary>
		/// Both offsets go to the subclass in a single call under one COMUtils.Try, so X and Y are
		/// never set by separate wrapped calls.
		/// </summary>
		void IMonochromator.SetUserShiftOffset(double shiftOffsetX, double shiftOffsetY)
		{
			COMUtils.Try(
				() => SetUserShiftOffset(shiftOffsetX, shiftOffsetY),
				typeof(Rendario.Applications.Common.Omp.Interface.Exceptions.MonochromatorException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(SetUserShiftOffset)));
		}

		/// <summary>
		/// Follows the same wrapping as the setter above, with SetUserFocus as the name given to
		/// OverrideCOMMessage.
		/// </summary>
		void IMonochromator.SetUserFocus(double value)
		{
			COMUtils.Try(
				() => SetUserFocus(value),
				typeof(Rendario.Applications.Common.Omp.Interface.Exceptions.MonochromatorException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(SetUserFocus)));
		}
	}
}
