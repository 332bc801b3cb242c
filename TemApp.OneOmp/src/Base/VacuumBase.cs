/*
 * Adapts a subclass-supplied vacuum implementation to the IVacuum interface. Every interface
 * property, setter and operation is forwarded to a protected abstract counterpart inside
 * COMUtils.Try, with VacuumException and an OverrideCOMMessage callback naming the member. Opening
 * and closing the column valves is additionally wrapped in a DiagnosticsConfig activity.
 * Subclasses publish buffer-cycle, vacuum-state, valve and airlock-TMP changes through the
 * protected Raise methods. These post the event to PlatformAccess.EventDispatcher at low priority.
 * Constructor arguments are checked for null once and then held for the object's lifetime.
 */
using System.Collections.Generic;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Observability;

namespace TemApp.OneOmp.Base
{
    public abstract class VacuumBase<TIOMIVacuum> : CacheableModel, IVacuum where TIOMIVacuum : class
    {
		protected ILogMessage Log { get; }
        protected IPlatformAccess PlatformAccess { get; }
		protected IInstrument Instrument { get; }
        protected TIOMIVacuum IOMVacuum { get; }


		/// <summary>
		/// All three service arguments are null-checked, so the Raise methods and subclasses can
		/// use PlatformAccess, Instrument and IOMVacuum without further checks. disposeStack goes
		/// to CacheableModel.
		/// </summary>
		protected VacuumBase(
			IDisposeStack disposeStack,
			IPlatformAccess platformAccess,
			IInstrument instrument,
			TIOMIVacuum iomVacuum
		) : base(disposeStack)
		{
			PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
			Instrument = instrument.ThrowWhenNull(nameof(instrument));
			IOMVacuum = iomVacuum.ThrowWhenNull(nameof(iomVacuum));

			// GetType() yields the concrete subclass rather than VacuumBase, so log entries are
			// attributed to the actual vacuum implementation.
			Log = new LogMessage(Constants.LogOriginator, GetType());
		}


		event BufferCycleStateChangedEventHandler IVacuum.BufferCycleStateChanged
        {
            add => BufferCycleStateChanged += value;
            remove => BufferCycleStateChanged -= value;
        }

        event StateChangedEventHandler IVacuum.StateChanged
        {
            add => StateChanged += value;
            remove => StateChanged -= value;
        }

		event ValveStateEventHandler IVacuum.ValveStateChanged
        {
            add => ValveStateChanged += value;
            remove => ValveStateChanged -= value;
        }

        event AirlockTMPStateEventHandler IVacuum.AirlockTMPStateChanged
        {
            add => AirlockTMPStateChanged += value;
            remove => AirlockTMPStateChanged -= value;
        }

        /// <summary>
        /// The read-only properties all follow one pattern. The protected getter is evaluated
        /// inside the Try lambda, so an exception it throws is handled with VacuumException and the
        /// property name, e.g. "ColumnValvesState".
        /// </summary>
        VacuumStatus IVacuum.State => 
            COMUtils.Try(()=> State, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(State)));

        IColumnBufferCycle IVacuum.ColumnBufferCycle => 
            COMUtils.Try(()=> ColumnBufferCycle, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(ColumnBufferCycle)));

        bool IVacuum.IsColumnBufferCycleSupported =>
            COMUtils.Try(()=> IsColumnBufferCycleSupported, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IsColumnBufferCycleSupported)));

        IAutoLoaderBufferCycle IVacuum.AutoLoaderBufferCycle => 
            COMUtils.Try(()=> AutoLoaderBufferCycle, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(AutoLoaderBufferCycle)));

        ValveState IVacuum.ColumnValvesState => 
            COMUtils.Try(()=> ColumnValvesState, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(ColumnValvesState)));

        /// <summary>
        /// The subclass exposes an IEnumerable, while the interface needs an IList. ToReadOnlyCopy
        /// is called inside the Try lambda, so the conversion falls under the same exception
        /// handling and the "Gauges" name.
        /// </summary>
        IList<IGauge> IVacuum.Gauges => 
            COMUtils.Try(()=> Gauges.ToReadOnlyCopy(), typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Gauges)));

        AirlockTMPState IVacuum.AirlockTMPState => 
            COMUtils.Try(()=> AirlockTMPState, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(AirlockTMPState)));

        bool IVacuum.IsAirlockTMPAvailable =>
            COMUtils.Try(()=> IsAirlockTMPAvailable, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IsAirlockTMPAvailable)));

        IDewar IVacuum.ColdTrap => 
            COMUtils.Try(()=> ColdTrap, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(ColdTrap)));

        /// <summary>
        /// Getter and setter share the single name "AirlockPumpTime" in OverrideCOMMessage, so a
        /// failure message does not show whether reading or writing failed.
        /// </summary>
        double IVacuum.AirlockPumpTime
        {
            get => COMUtils.Try(()=> AirlockPumpTime, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(AirlockPumpTime)));
            set => COMUtils.Try(()=> AirlockPumpTime = value, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(AirlockPumpTime)));
        }

        /// <summary>
        /// The activity is started before the Try and disposed by the using block once the call
        /// returns or throws, so the traced span covers the whole valve operation. Only the two
        /// column-valve operations are traced this way.
        /// </summary>
        void IVacuum.OpenColumnValves()
        {
	        using (DiagnosticsConfig.StartActivity("Opening column valves"))
	        {
				COMUtils.Try(OpenColumnValves, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(OpenColumnValves)));
			}
		}

        void IVacuum.CloseColumnValves()
        {
	        using (DiagnosticsConfig.StartActivity("Closing column valves"))
	        {
		        COMUtils.Try(CloseColumnValves, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(CloseColumnValves)));
	        }
        }

        void IVacuum.StartAirlockTMP() => 
            COMUtils.Try(StartAirlockTMP, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(StartAirlockTMP)));

        void IVacuum.StopAirlockTMP() => 
            COMUtils.Try(StopAirlockTMP, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(StopAirlockTMP)));

        void IVacuum.On() => 
            COMUtils.Try(On, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(On)));

        /// <summary>
        /// The result of the subclass method is returned through COMUtils.Try unchanged. Whether an
        /// unstable pressure throws or returns a value is left to the implementation.
        /// </summary>
        double IVacuum.GetColumnChamberPressureIfStable() => 
            COMUtils.Try(GetColumnChamberPressureIfStable, typeof(VacuumException), x => ErrorCodes.OverrideCOMMessage(x, nameof(GetColumnChamberPressureIfStable)));


        /// <summary>
        /// Implementations provide the hardware behaviour here. They do not need to translate their
        /// own exceptions, because every caller-facing path goes through the wrappers above.
        /// </summary>
        protected abstract VacuumStatus State { get; }
        protected abstract IColumnBufferCycle ColumnBufferCycle { get; }
        protected abstract bool IsColumnBufferCycleSupported { get; }
        protected abstract IAutoLoaderBufferCycle AutoLoaderBufferCycle { get; }
        protected abstract ValveState ColumnValvesState { get; }
        protected abstract IEnumerable<IGauge> Gauges { get; }
        protected abstract AirlockTMPState AirlockTMPState { get; }
        protected abstract bool IsAirlockTMPAvailable { get; }
        protected abstract IDewar ColdTrap { get; }
        protected abstract double AirlockPumpTime { get; set; }

        
        protected abstract void OpenColumnValves();
        protected abstract void CloseColumnValves();
        protected abstract void StartAirlockTMP();
        protected abstract void StopAirlockTMP();
        protected abstract void On();
        protected abstract double GetColumnChamberPressureIfStable();


        private event BufferCycleStateChangedEventHandler BufferCycleStateChanged;
        /// <summary>
        /// Each Raise method captures its argument in the posted lambda and reads the event field
        /// only when the dispatcher runs it. Two quick calls with different states therefore
        /// deliver both values, each in its own posted delegate.
        /// </summary>
        protected void RaiseBufferCycleStateChanged(BufferCycleState state) => 
            PlatformAccess.EventDispatcher.Post(() => { BufferCycleStateChanged?.Invoke(state); }, DispatcherPriority.Low);

        private event StateChangedEventHandler StateChanged;
        protected void RaiseStateChanged(VacuumStatus state) => 
            PlatformAccess.EventDispatcher.Post(() => { StateChanged?.Invoke(state); }, DispatcherPriority.Low);

        private event ValveStateEventHandler ValveStateChanged;
        protected void RaiseValveStateChanged(ValveState state) => 
            PlatformAccess.EventDispatcher.Post(() => { ValveStateChanged?.Invoke(state); }, DispatcherPriority.Low);

        private event AirlockTMPStateEventHandler AirlockTMPStateChanged;
        protected void RaiseAirlockTMPStateChanged(AirlockTMPState state) => 
            PlatformAccess.EventDispatcher.Post(() => { AirlockTMPStateChanged?.Invoke(state); }, DispatcherPriority.Low);
    }
}
