/*
 * Implements each stage event interface on its provider class by passing the explicit add and
 * remove accessors to the provider's add_ and remove_ methods that carry the event's name. The
 * accessor pairs must cover every event of the interface, or the class does not compile. Of the
 * eight providers, seven forward one event each and IStageEvents_EventProvider forwards eight.
 */
using System;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
	internal sealed partial class IAxisLimitsEvents_EventProvider
	{
		event IAxisLimitsEvents_PositionLimitsChangedEventHandler IAxisLimitsEvents_Event.PositionLimitsChanged
		{
			// The handler is passed through unchanged; the accessor adds no check of its own, so a
			// null value goes straight to add_PositionLimitsChanged.
			add { add_PositionLimitsChanged(value); }
			remove { remove_PositionLimitsChanged(value); }
		}
	}

	internal sealed partial class ICompucentricityEvents_EventProvider
	{
		event ICompucentricityEvents_ActivationChangedEventHandler ICompucentricityEvents_Event.ActivationChanged
		{
			add { add_ActivationChanged(value); }
			remove { remove_ActivationChanged(value); }
		}
	}

	internal sealed partial class ISpecimenHolderExchangeEvents_EventProvider
	{
		event ISpecimenHolderExchangeEvents_StateChangedEventHandler ISpecimenHolderExchangeEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}
	}

	internal sealed partial class ISpecimenHolderIdEvents_EventProvider
	{
		event ISpecimenHolderIdEvents_HolderIdAvailabilityChangedEventHandler ISpecimenHolderIdEvents_Event.HolderIdAvailabilityChanged
		{
			add { add_HolderIdAvailabilityChanged(value); }
			remove { remove_HolderIdAvailabilityChanged(value); }
		}
	}

	internal sealed partial class ISpecimenHolderPresenceDetectionEvents_EventProvider
	{
		/// <summary>
		/// The lower-case name detectionResult is used the same way in the interface event and in
		/// both provider methods.
		/// </summary>
		event ISpecimenHolderPresenceDetectionEvents_detectionResultEventHandler ISpecimenHolderPresenceDetectionEvents_Event.detectionResult
		{
			add { add_detectionResult(value); }
			remove { remove_detectionResult(value); }
		}
	}

	internal sealed partial class ISpecimenHolderSafetyEvents_EventProvider
	{
		event ISpecimenHolderSafetyEvents_ExchangeSafetyChangedEventHandler ISpecimenHolderSafetyEvents_Event.ExchangeSafetyChanged
		{
			add { add_ExchangeSafetyChanged(value); }
			remove { remove_ExchangeSafetyChanged(value); }
		}
	}

	internal sealed partial class IStageEvents_EventProvider
	{
		/// <summary>
		/// One accessor pair for each IStageEvents_Event event, each calling the add_ or remove_
		/// method named after that event.
		/// </summary>
		event IStageEvents_StateChangedEventHandler IStageEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event IStageEvents_PositionChangedEventHandler IStageEvents_Event.PositionChanged
		{
			add { add_PositionChanged(value); }
			remove { remove_PositionChanged(value); }
		}

		event IStageEvents_HolderDetectedEventHandler IStageEvents_Event.HolderDetected
		{
			add { add_HolderDetected(value); }
			remove { remove_HolderDetected(value); }
		}

		event IStageEvents_CableDetectedEventHandler IStageEvents_Event.CableDetected
		{
			add { add_CableDetected(value); }
			remove { remove_CableDetected(value); }
		}

		event IStageEvents_SelectHolderEventHandler IStageEvents_Event.SelectHolder
		{
			add { add_SelectHolder(value); }
			remove { remove_SelectHolder(value); }
		}

		/// <summary>
		/// These handlers have the single string parameter that the
		/// IStageEvents_SelectedHolderChangedEventHandler delegate declares.
		/// </summary>
		event IStageEvents_SelectedHolderChangedEventHandler IStageEvents_Event.SelectedHolderChanged
		{
			add { add_SelectedHolderChanged(value); }
			remove { remove_SelectedHolderChanged(value); }
		}

		event IStageEvents_RemoveHolderEventHandler IStageEvents_Event.RemoveHolder
		{
			add { add_RemoveHolder(value); }
			remove { remove_RemoveHolder(value); }
		}

		event IStageEvents_ConnectCableEventHandler IStageEvents_Event.ConnectCable
		{
			add { add_ConnectCable(value); }
			remove { remove_ConnectCable(value); }
		}
	}

	internal sealed partial class IStageProgressEvents_EventProvider
	{
		/// <summary>
		/// Handlers here use the three-parameter progress delegate.
		/// </summary>
		event IStageProgressEvents_ProgressChangedEventHandler IStageProgressEvents_Event.ProgressChanged
		{
			add { add_ProgressChanged(value); }
			remove { remove_ProgressChanged(value); }
		}
	}
}
