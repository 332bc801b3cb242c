using System;

using Rendario.Applications.Common.Omp.Interface;

using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

// Ignore Spelling: iom, Iom, elements

namespace TemApp.OneOmp.Base
{
	/// <summary>
	/// Base-Class for dewar, implements all features commonly used in T20, PolarOne and non-One Omp
	/// </summary>
	/// <typeparam name="TIOMILevelDewar">Generated type of the IOM dewar</typeparam>
	public abstract class DewarBase<TIOMILevelDewar> : DisposableObjectBase, IDewar
		where TIOMILevelDewar : class
	{
		#region EventHandler

		/// <summary>
		/// Raised when the dewar refrigerant level changes
		/// </summary>
		private event EventHandler<Rendario.EventArgs<double>> OnRefrigerantLevelChanged;

		#endregion EventHandler

		#region Platform dependent members

		/// <summary>
		/// Gets the dewar refrigerant level
		/// </summary>
		protected abstract double RefrigerantLevel { get; }

		/// <summary>
		/// Gets Time left until the dewer is empty
		/// </summary>
		protected abstract double RemainingTime { get; }

		/// <summary>
		/// Gets the dewar type
		/// </summary>
		protected abstract DewarId Type { get; }

		#endregion Platform dependent members

		#region Properties

		/// <summary>
		/// Gets the platform access instance to access tem-software services
		/// </summary>
		protected IPlatformAccess PlatformAccess { get; }

		/// <inheritdoc cref="IInstrument"/>
		protected IInstrument Instrument { get; }

		/// <summary>
		/// central IOM object
		/// </summary>
		protected TIOMILevelDewar IOMLevelDewar { get; }

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="disposeStack">Stack to register this instance for later disposal</param>
		/// <param name="platformAccess">Instance that provides access to TemFw infrastructure/services</param>
		/// <param name="instrument">Instrument object from interfaces assembly to use in test instrument based implementation.</param>
		/// <param name="iomLevelDewar">IOM level dewar object.</param>
		protected DewarBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMILevelDewar iomLevelDewar)
			: base(disposeStack)
		{
			// Null checks run before anything else so derived classes never see an unset platform
			// access, instrument or dewar object.
			this.PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
			this.Instrument = instrument.ThrowWhenNull(nameof(instrument));
			this.IOMLevelDewar = iomLevelDewar.ThrowWhenNull(nameof(iomLevelDewar));
		}

		#endregion Constructors

		#region Protected methods

		/// <summary>
		/// Raises the <see cref="OnRefrigerantLevelChanged"/>.
		/// </summary>
		/// <param name="value">New dewar refrigerant level.</param>
		protected void RaiseRefrigerantLevelChanged(double value)
		{
			// The event is posted through the dispatcher instead of invoked directly, so handlers
			// run on the dispatcher's context and the hardware notification thread is not held up
			// by them. The handler list is read when the posted action runs, so a handler removed
			// in between is not called.
			PlatformAccess.EventDispatcher.Post(() => OnRefrigerantLevelChanged?.Invoke(this, new Rendario.EventArgs<double>(value)));
		}

		#endregion Protected methods

		#region IDewar

		/// <summary>
		/// The backing event is private; subscribers attach only through the interface, and derived
		/// classes raise it only via RaiseRefrigerantLevelChanged.
		/// </summary>
		event EventHandler<Rendario.EventArgs<double>> IDewar.OnRefrigerantLevelChanged
		{
			add => OnRefrigerantLevelChanged += value;
			remove => OnRefrigerantLevelChanged -= value;
		}

		/// <summary>
		/// Reads go to the hardware on each access with no caching; failures surface as
		/// DewarException carrying this member's name.
		/// </summary>
		double IDewar.RefrigerantLevel
			=> COMUtils.Try(() => RefrigerantLevel, typeof(DewarException), x => x.OverrideCOMMessage(nameof(IDewar.RefrigerantLevel)));

		double IDewar.RemainingTime
			=> COMUtils.Try(() => RemainingTime, typeof(DewarException), x => x.OverrideCOMMessage(nameof(IDewar.RemainingTime)));

		/// <summary>
		/// The dewar type is guarded like the measured values, because reading it is also a device
		/// call that can fail.
		/// </summary>
		DewarId IDewar.Type
			=> COMUtils.Try(() => Type, typeof(DewarException), x => x.OverrideCOMMessage(nameof(IDewar.Type)));

		#endregion IDewar
	}
}
