/*
 * Implements the events of the *_Event interfaces on their event provider classes. Each event is
 * an explicit interface implementation: its add accessor passes the handler to the provider's
 * add_<EventName> method, and its remove accessor passes it to remove_<EventName>. Subscribing
 * through the interface is therefore the same call as using those methods directly. Because the
 * implementations are explicit, the events can be reached only through a reference typed as the
 * interface. The providers are internal and sealed, so code outside the assembly sees them only
 * through those interfaces.
 */
using System;
using System.Runtime.InteropServices;

namespace RenleFen
{
	internal sealed partial class IAirlockPumpEvents_EventProvider
	{
		/// <summary>
		/// value is the delegate the caller wrote after += or -=, and it is passed on unchanged.
		/// Unsubscribing with an equal delegate is what lets remove_StateChanged match it.
		/// </summary>
		event IAirlockPumpEvents_StateChangedEventHandler IAirlockPumpEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}
	}

	internal sealed partial class IBufferCycleEvents_EventProvider
	{
		/// <summary>
		/// The buffer cycle's only event is forwarded in the same way as the airlock pump's.
		/// </summary>
		event IBufferCycleEvents_StateChangedEventHandler IBufferCycleEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}
	}

	internal sealed partial class ICryoCycleEvents_EventProvider
	{
		/// <summary>
		/// ICryoCycleEvents_Event has five events. Each one gets its own pair of accessors that
		/// forward to its own add_ and remove_ method.
		/// </summary>
		event ICryoCycleEvents_CryoRemainingTimeChangedEventHandler ICryoCycleEvents_Event.CryoRemainingTimeChanged
		{
			add { add_CryoRemainingTimeChanged(value); }
			remove { remove_CryoRemainingTimeChanged(value); }
		}

		event ICryoCycleEvents_CryoCycleStateChangedEventHandler ICryoCycleEvents_Event.CryoCycleStateChanged
		{
			add { add_CryoCycleStateChanged(value); }
			remove { remove_CryoCycleStateChanged(value); }
		}

		/// <summary>
		/// Whether the autonomous cycle is enabled is a separate event from its state and its
		/// countdown below, each with its own methods.
		/// </summary>
		event ICryoCycleEvents_AutonomousCryoCycleEnabledChangedEventHandler ICryoCycleEvents_Event.AutonomousCryoCycleEnabledChanged
		{
			add { add_AutonomousCryoCycleEnabledChanged(value); }
			remove { remove_AutonomousCryoCycleEnabledChanged(value); }
		}

		event ICryoCycleEvents_AutonomousCryoCycleStateChangedEventHandler ICryoCycleEvents_Event.AutonomousCryoCycleStateChanged
		{
			add { add_AutonomousCryoCycleStateChanged(value); }
			remove { remove_AutonomousCryoCycleStateChanged(value); }
		}

		event ICryoCycleEvents_AutonomousCryoCycleCountdownTimeChangedEventHandler ICryoCycleEvents_Event.AutonomousCryoCycleCountdownTimeChanged
		{
			add { add_AutonomousCryoCycleCountdownTimeChanged(value); }
			remove { remove_AutonomousCryoCycleCountdownTimeChanged(value); }
		}
	}

	internal sealed partial class IHolderInsertionCycle2Events_EventProvider
	{
		/// <summary>
		/// The names match those of IHolderInsertionCycleEvents_EventProvider, but each call here
		/// goes to the method of this class.
		/// </summary>
		event IHolderInsertionCycle2Events_StateChangedEventHandler IHolderInsertionCycle2Events_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event IHolderInsertionCycle2Events_RemainingPumpTimeChangedEventHandler IHolderInsertionCycle2Events_Event.RemainingPumpTimeChanged
		{
			add { add_RemainingPumpTimeChanged(value); }
			remove { remove_RemainingPumpTimeChanged(value); }
		}

		event IHolderInsertionCycle2Events_InsertionTypeChangedEventHandler IHolderInsertionCycle2Events_Event.InsertionTypeChanged
		{
			add { add_InsertionTypeChanged(value); }
			remove { remove_InsertionTypeChanged(value); }
		}
	}

	internal sealed partial class IHolderInsertionCycleEvents_EventProvider
	{
		/// <summary>
		/// This is the same forwarding for the first holder insertion cycle's events, on its own
		/// provider class.
		/// </summary>
		event IHolderInsertionCycleEvents_StateChangedEventHandler IHolderInsertionCycleEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event IHolderInsertionCycleEvents_RemainingPumpTimeChangedEventHandler IHolderInsertionCycleEvents_Event.RemainingPumpTimeChanged
		{
			add { add_RemainingPumpTimeChanged(value); }
			remove { remove_RemainingPumpTimeChanged(value); }
		}

		event IHolderInsertionCycleEvents_InsertionTypeChangedEventHandler IHolderInsertionCycleEvents_Event.InsertionTypeChanged
		{
			add { add_InsertionTypeChanged(value); }
			remove { remove_InsertionTypeChanged(value); }
		}
	}

	internal sealed partial class IVacuum2Events_EventProvider
	{
		/// <summary>
		/// The IVacuum2 provider forwards three events: state, column valves and errors.
		/// </summary>
		event IVacuum2Events_StateChangedEventHandler IVacuum2Events_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event IVacuum2Events_ColumnValvesStateChangedEventHandler IVacuum2Events_Event.ColumnValvesStateChanged
		{
			add { add_ColumnValvesStateChanged(value); }
			remove { remove_ColumnValvesStateChanged(value); }
		}

		/// <summary>
		/// The handler passed on here receives the error type and the message described on its
		/// delegate.
		/// </summary>
		event IVacuum2Events_VacuumErrorOccurredEventHandler IVacuum2Events_Event.VacuumErrorOccurred
		{
			add { add_VacuumErrorOccurred(value); }
			remove { remove_VacuumErrorOccurred(value); }
		}
	}

	internal sealed partial class IVacuumEvents_EventProvider
	{
		/// <summary>
		/// IVacuumEvents_EventProvider forwards seven events, each through its own add_ and remove_
		/// pair.
		/// </summary>
		event IVacuumEvents_StateChangedEventHandler IVacuumEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event IVacuumEvents_ColumnValvesStateChangedEventHandler IVacuumEvents_Event.ColumnValvesStateChanged
		{
			add { add_ColumnValvesStateChanged(value); }
			remove { remove_ColumnValvesStateChanged(value); }
		}

		event IVacuumEvents_BufferCycleStateChangedEventHandler IVacuumEvents_Event.BufferCycleStateChanged
		{
			add { add_BufferCycleStateChanged(value); }
			remove { remove_BufferCycleStateChanged(value); }
		}

		event IVacuumEvents_AirlockTMPStateChangedEventHandler IVacuumEvents_Event.AirlockTMPStateChanged
		{
			add { add_AirlockTMPStateChanged(value); }
			remove { remove_AirlockTMPStateChanged(value); }
		}

		event IVacuumEvents_RemainingAirlockPumpTimeChangedEventHandler IVacuumEvents_Event.RemainingAirlockPumpTimeChanged
		{
			add { add_RemainingAirlockPumpTimeChanged(value); }
			remove { remove_RemainingAirlockPumpTimeChanged(value); }
		}

		event IVacuumEvents_VacuumErrorOccurredEventHandler IVacuumEvents_Event.VacuumErrorOccurred
		{
			add { add_VacuumErrorOccurred(value); }
			remove { remove_VacuumErrorOccurred(value); }
		}

		/// <summary>
		/// This is the last of the seven, and it forwards in the same way as the rest.
		/// </summary>
		event IVacuumEvents_SupportExtendedHolderInsertionsChangedEventHandler IVacuumEvents_Event.SupportExtendedHolderInsertionsChanged
		{
			add { add_SupportExtendedHolderInsertionsChanged(value); }
			remove { remove_SupportExtendedHolderInsertionsChanged(value); }
		}
	}

	internal sealed partial class IVacuumHeatingPreparationAndRecoveryEvents_EventProvider
	{
		/// <summary>
		/// This is the single event of the heating preparation provider.
		/// </summary>
		event IVacuumHeatingPreparationAndRecoveryEvents_HeatingPreparationStateChangedEventHandler IVacuumHeatingPreparationAndRecoveryEvents_Event.HeatingPreparationStateChanged
		{
			add { add_HeatingPreparationStateChanged(value); }
			remove { remove_HeatingPreparationStateChanged(value); }
		}
	}
}
