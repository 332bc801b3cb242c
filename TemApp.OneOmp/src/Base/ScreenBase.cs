/*
 * Exposes a screen object through IScreen: reading the screen position, the small-screen position
 * and the current, setting the position, and measuring the current. Every interface member
 * forwards to a protected abstract member that a subclass implements. Each call is wrapped in
 * COMUtils.Try with ScreenException, and the member's name is passed to
 * IOM4.ErrorCodes.OverrideCOMMessage.
 */
using Rendario.Applications.Common.Omp.Interface;


using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
	public abstract class ScreenBase<TIOMIScreen> : DisposableObjectBase, IScreen where TIOMIScreen : class
	{
		protected IPlatformAccess PlatformAccess { get; }
		/// <summary>
		/// Stored for subclasses; nothing in this base reads it.
		/// </summary>
		protected IInstrument Instrument { get; }
		protected TIOMIScreen IOMScreen { get; }

		/// <summary>
		/// All three dependencies must be non-null; the first null one throws, naming its
		/// parameter, before any later property is set.
		/// </summary>
		protected ScreenBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMIScreen iomScreen) : base(disposeStack)
		{
			PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
			Instrument = instrument.ThrowWhenNull(nameof(instrument));
			IOMScreen = iomScreen.ThrowWhenNull(nameof(iomScreen));
		}

		/// <summary>
		/// Each read goes to the subclass again; nothing is cached in this base.
		/// </summary>
		ScreenPosition IScreen.ScreenPosition => COMUtils.Try(() => ScreenPosition, typeof(ScreenException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ScreenPosition)));
		SmallScreenPosition IScreen.SmallScreenPosition => COMUtils.Try(() => SmallScreenPosition, typeof(ScreenException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(SmallScreenPosition)));
		double IScreen.ScreenCurrent => COMUtils.Try(() => ScreenCurrent, typeof(ScreenException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ScreenCurrent)));

		void IScreen.SetScreenPosition(ScreenPosition pos) =>
			COMUtils.Try(() => SetScreenPosition(pos), typeof(ScreenException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(SetScreenPosition)));

		double IScreen.MeasureScreenCurrent() => COMUtils.Try(MeasureScreenCurrent, typeof(ScreenException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(MeasureScreenCurrent)));

		protected abstract ScreenPosition ScreenPosition { get; }
		protected abstract SmallScreenPosition SmallScreenPosition { get; }
		protected abstract double ScreenCurrent { get; }
		protected abstract void SetScreenPosition(ScreenPosition pos);
		protected abstract double MeasureScreenCurrent();
	}
}
