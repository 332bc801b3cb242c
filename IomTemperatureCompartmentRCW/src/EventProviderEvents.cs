/*
 * Implements the _Event interfaces on the event provider classes that the ComEventInterface
 * attributes name. Each event is an explicit interface member whose add and remove accessors pass
 * the handler to the provider's add_ or remove_ method for the same event name. Because they are
 * explicit, these events are reachable only through the interface, which is how they are called
 * when a client subscribes on a COM wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	internal sealed partial class ICompartmentInfoEvents_EventProvider
	{
		/// <summary>
		/// An explicit event implementation needs both accessors. Each one only passes value on, so
		/// subscribing and unsubscribing the same delegate reach a matching pair of methods.
		/// </summary>
		event ICompartmentInfoEvents_StateChangedEventHandler ICompartmentInfoEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event ICompartmentInfoEvents_TargetStateChangedEventHandler ICompartmentInfoEvents_Event.TargetStateChanged
		{
			add { add_TargetStateChanged(value); }
			remove { remove_TargetStateChanged(value); }
		}
	}

	internal sealed partial class ICompartmentRecoveryEvents_EventProvider
	{
		event ICompartmentRecoveryEvents_IsRecoveryNeededChangedEventHandler ICompartmentRecoveryEvents_Event.IsRecoveryNeededChanged
		{
			add { add_IsRecoveryNeededChanged(value); }
			remove { remove_IsRecoveryNeededChanged(value); }
		}
	}

	internal sealed partial class ICryoCycleActionEvents_EventProvider
	{
		/// <summary>
		/// The five ICryoCycleActionEvents_Event members follow the same pattern. An event added to
		/// that interface needs a member here too, or this class no longer compiles as its
		/// implementation.
		/// </summary>
		event ICryoCycleActionEvents_ActionCompletedEventHandler ICryoCycleActionEvents_Event.ActionCompleted
		{
			add { add_ActionCompleted(value); }
			remove { remove_ActionCompleted(value); }
		}

		event ICryoCycleActionEvents_ActionPhaseChangedEventHandler ICryoCycleActionEvents_Event.ActionPhaseChanged
		{
			add { add_ActionPhaseChanged(value); }
			remove { remove_ActionPhaseChanged(value); }
		}

		event ICryoCycleActionEvents_CurrentProgressDescriptionChangedEventHandler ICryoCycleActionEvents_Event.CurrentProgressDescriptionChanged
		{
			add { add_CurrentProgressDescriptionChanged(value); }
			remove { remove_CurrentProgressDescriptionChanged(value); }
		}

		event ICryoCycleActionEvents_EstimatedRemainingTimeReestimatedEventHandler ICryoCycleActionEvents_Event.EstimatedRemainingTimeReestimated
		{
			add { add_EstimatedRemainingTimeReestimated(value); }
			remove { remove_EstimatedRemainingTimeReestimated(value); }
		}

		event ICryoCycleActionEvents_AvailabilityChangedEventHandler ICryoCycleActionEvents_Event.AvailabilityChanged
		{
			add { add_AvailabilityChanged(value); }
			remove { remove_AvailabilityChanged(value); }
		}
	}

	internal sealed partial class ICryoCycleEvents_EventProvider
	{
		event ICryoCycleEvents_IsCryoCycleRecommendedChangedEventHandler ICryoCycleEvents_Event.IsCryoCycleRecommendedChanged
		{
			add { add_IsCryoCycleRecommendedChanged(value); }
			remove { remove_IsCryoCycleRecommendedChanged(value); }
		}
	}
}
