/*
 * Implements the sample-loader event interfaces on their provider classes. Each explicit add and
 * remove accessor passes the handler to the provider's own add_ or remove_ method that carries the
 * event's name. Because the implementations are explicit, these events can be reached only through
 * the _Event interface, which is the type ComEventInterface ties to the provider.
 */
using System;
using System.Runtime.InteropServices;

namespace IomSampleLoaderRCW
{
	internal sealed partial class IControlActionBaseEvents_EventProvider
	{
		/// <summary>
		/// The event name and delegate type must match IControlActionBaseEvents_Event exactly, or
		/// this explicit implementation no longer compiles.
		/// </summary>
		event IControlActionBaseEvents_ActionCompletedEventHandler IControlActionBaseEvents_Event.ActionCompleted
		{
			// value is passed on as it is, with no null check or locking in the accessor.
			add { add_ActionCompleted(value); }
			remove { remove_ActionCompleted(value); }
		}

		event IControlActionBaseEvents_ActionPhaseChangedEventHandler IControlActionBaseEvents_Event.ActionPhaseChanged
		{
			add { add_ActionPhaseChanged(value); }
			remove { remove_ActionPhaseChanged(value); }
		}

		event IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler IControlActionBaseEvents_Event.CurrentProgressDescriptionChanged
		{
			add { add_CurrentProgressDescriptionChanged(value); }
			remove { remove_CurrentProgressDescriptionChanged(value); }
		}

		event IControlActionBaseEvents_EstimatedRemainingTimeReestimatedEventHandler IControlActionBaseEvents_Event.EstimatedRemainingTimeReestimated
		{
			add { add_EstimatedRemainingTimeReestimated(value); }
			remove { remove_EstimatedRemainingTimeReestimated(value); }
		}
	}

	internal sealed partial class IControlActionEvents_EventProvider
	{
		/// <summary>
		/// Follows the base provider for IControlActionEvents, with the delegate types taken from
		/// IControlActionEvents and a fifth pair for AvailabilityChanged at the end.
		/// </summary>
		event IControlActionEvents_ActionCompletedEventHandler IControlActionEvents_Event.ActionCompleted
		{
			add { add_ActionCompleted(value); }
			remove { remove_ActionCompleted(value); }
		}

		event IControlActionEvents_ActionPhaseChangedEventHandler IControlActionEvents_Event.ActionPhaseChanged
		{
			add { add_ActionPhaseChanged(value); }
			remove { remove_ActionPhaseChanged(value); }
		}

		event IControlActionEvents_CurrentProgressDescriptionChangedEventHandler IControlActionEvents_Event.CurrentProgressDescriptionChanged
		{
			add { add_CurrentProgressDescriptionChanged(value); }
			remove { remove_CurrentProgressDescriptionChanged(value); }
		}

		event IControlActionEvents_EstimatedRemainingTimeReestimatedEventHandler IControlActionEvents_Event.EstimatedRemainingTimeReestimated
		{
			add { add_EstimatedRemainingTimeReestimated(value); }
			remove { remove_EstimatedRemainingTimeReestimated(value); }
		}

		/// <summary>
		/// This pair exists only here and in the transfer action provider; the base provider has
		/// none.
		/// </summary>
		event IControlActionEvents_AvailabilityChangedEventHandler IControlActionEvents_Event.AvailabilityChanged
		{
			add { add_AvailabilityChanged(value); }
			remove { remove_AvailabilityChanged(value); }
		}
	}

	internal sealed partial class ITransferActionEvents_EventProvider
	{
		/// <summary>
		/// The transfer action provider forwards only AvailabilityChanged.
		/// </summary>
		event ITransferActionEvents_AvailabilityChangedEventHandler ITransferActionEvents_Event.AvailabilityChanged
		{
			add { add_AvailabilityChanged(value); }
			remove { remove_AvailabilityChanged(value); }
		}
	}
}
