/*
 * Implements the events of each gun, high-tension and source events interface on that interface's
 * internal provider class, passing every handler given to += or -= straight to the class's add_ or
 * remove_ method of the same event name. Each event is an explicit interface implementation, so a
 * caller reaches it only through a reference typed as the matching _Event interface, as in
 * ((IHighTensionEvents_Event)provider).VoltageChanged += handler. The accessors hold no field and
 * do no work beyond that one call, so any bookkeeping of handlers is up to the add_ and remove_
 * methods. The versioned pairs (extraction, flashing, readouts) differ in how many events each
 * version declares.
 */
using System;
using System.Runtime.InteropServices;

namespace IomGunRCW
{
	internal sealed partial class IFieldEmissionGunExtractionEvents2_EventProvider
	{
		/// <summary>
		/// Version 2 of the extraction events: VoltageSettled, RangeChanged and
		/// TargetVoltageChanged also appear on the version-1 provider below, and
		/// OptimalVoltageChanged is the one addition.
		/// </summary>
		event IFieldEmissionGunExtractionEvents2_VoltageSettledEventHandler IFieldEmissionGunExtractionEvents2_Event.VoltageSettled
		{
			// The delegate given to += arrives as value and goes unchanged to add_VoltageSettled;
			// nothing is checked or kept here, so a null or repeated handler gets whatever
			// treatment add_VoltageSettled gives it.
			add { add_VoltageSettled(value); }
			// remove must name the same event as add: routing it to a different remove_ method
			// would leave the handler attached to VoltageSettled after -=.
			remove { remove_VoltageSettled(value); }
		}

		event IFieldEmissionGunExtractionEvents2_RangeChangedEventHandler IFieldEmissionGunExtractionEvents2_Event.RangeChanged
		{
			add { add_RangeChanged(value); }
			remove { remove_RangeChanged(value); }
		}

		event IFieldEmissionGunExtractionEvents2_TargetVoltageChangedEventHandler IFieldEmissionGunExtractionEvents2_Event.TargetVoltageChanged
		{
			add { add_TargetVoltageChanged(value); }
			remove { remove_TargetVoltageChanged(value); }
		}

		/// <summary>
		/// OptimalVoltageChanged exists only on the version-2 interface, so a subscriber holding
		/// the version-1 _Event interface cannot reach it.
		/// </summary>
		event IFieldEmissionGunExtractionEvents2_OptimalVoltageChangedEventHandler IFieldEmissionGunExtractionEvents2_Event.OptimalVoltageChanged
		{
			add { add_OptimalVoltageChanged(value); }
			remove { remove_OptimalVoltageChanged(value); }
		}
	}

	internal sealed partial class IFieldEmissionGunExtractionEvents_EventProvider
	{
		/// <summary>
		/// Version-1 extraction provider with three events; its delegate types differ from the
		/// version-2 ones even where the event names match, so a handler written for one does not
		/// fit the other.
		/// </summary>
		event IFieldEmissionGunExtractionEvents_VoltageSettledEventHandler IFieldEmissionGunExtractionEvents_Event.VoltageSettled
		{
			add { add_VoltageSettled(value); }
			remove { remove_VoltageSettled(value); }
		}

		event IFieldEmissionGunExtractionEvents_RangeChangedEventHandler IFieldEmissionGunExtractionEvents_Event.RangeChanged
		{
			add { add_RangeChanged(value); }
			remove { remove_RangeChanged(value); }
		}

		event IFieldEmissionGunExtractionEvents_TargetVoltageChangedEventHandler IFieldEmissionGunExtractionEvents_Event.TargetVoltageChanged
		{
			add { add_TargetVoltageChanged(value); }
			remove { remove_TargetVoltageChanged(value); }
		}
	}

	internal sealed partial class IFieldEmissionGunFlashingEvents2_EventProvider
	{
		/// <summary>
		/// Version 2 of the flashing events; compared with the version-1 provider below, it adds
		/// PostLowTemperatureFlashingActionChanged.
		/// </summary>
		event IFieldEmissionGunFlashingEvents2_AdvisedFlashingChangedEventHandler IFieldEmissionGunFlashingEvents2_Event.AdvisedFlashingChanged
		{
			add { add_AdvisedFlashingChanged(value); }
			remove { remove_AdvisedFlashingChanged(value); }
		}

		event IFieldEmissionGunFlashingEvents2_HighTemperatureFlashingCountChangedEventHandler IFieldEmissionGunFlashingEvents2_Event.HighTemperatureFlashingCountChanged
		{
			add { add_HighTemperatureFlashingCountChanged(value); }
			remove { remove_HighTemperatureFlashingCountChanged(value); }
		}

		event IFieldEmissionGunFlashingEvents2_FlashingCompletedEventHandler IFieldEmissionGunFlashingEvents2_Event.FlashingCompleted
		{
			add { add_FlashingCompleted(value); }
			remove { remove_FlashingCompleted(value); }
		}

		/// <summary>
		/// Only the version-2 flashing interface declares this event; it is forwarded the same way
		/// as the other three.
		/// </summary>
		event IFieldEmissionGunFlashingEvents2_PostLowTemperatureFlashingActionChangedEventHandler IFieldEmissionGunFlashingEvents2_Event.PostLowTemperatureFlashingActionChanged
		{
			add { add_PostLowTemperatureFlashingActionChanged(value); }
			remove { remove_PostLowTemperatureFlashingActionChanged(value); }
		}
	}

	internal sealed partial class IFieldEmissionGunFlashingEvents_EventProvider
	{
		/// <summary>
		/// Version-1 flashing provider: AdvisedFlashingChanged, HighTemperatureFlashingCountChanged
		/// and FlashingCompleted, each with its own version-1 delegate type.
		/// </summary>
		event IFieldEmissionGunFlashingEvents_AdvisedFlashingChangedEventHandler IFieldEmissionGunFlashingEvents_Event.AdvisedFlashingChanged
		{
			add { add_AdvisedFlashingChanged(value); }
			remove { remove_AdvisedFlashingChanged(value); }
		}

		event IFieldEmissionGunFlashingEvents_HighTemperatureFlashingCountChangedEventHandler IFieldEmissionGunFlashingEvents_Event.HighTemperatureFlashingCountChanged
		{
			add { add_HighTemperatureFlashingCountChanged(value); }
			remove { remove_HighTemperatureFlashingCountChanged(value); }
		}

		event IFieldEmissionGunFlashingEvents_FlashingCompletedEventHandler IFieldEmissionGunFlashingEvents_Event.FlashingCompleted
		{
			add { add_FlashingCompleted(value); }
			remove { remove_FlashingCompleted(value); }
		}
	}

	internal sealed partial class IFieldEmissionGunFocusIndexEvents_EventProvider
	{
		/// <summary>
		/// Focus-index provider with two events, FocusIndexChanged and Focused, each forwarded to
		/// its own add_ and remove_ pair.
		/// </summary>
		event IFieldEmissionGunFocusIndexEvents_FocusIndexChangedEventHandler IFieldEmissionGunFocusIndexEvents_Event.FocusIndexChanged
		{
			add { add_FocusIndexChanged(value); }
			remove { remove_FocusIndexChanged(value); }
		}

		event IFieldEmissionGunFocusIndexEvents_FocusedEventHandler IFieldEmissionGunFocusIndexEvents_Event.Focused
		{
			add { add_Focused(value); }
			remove { remove_Focused(value); }
		}
	}

	internal sealed partial class IFieldEmissionGunReadoutsEvents2_EventProvider
	{
		/// <summary>
		/// Version 2 of the readouts events; it adds ExtractorVoltageChanged to the three events
		/// the version-1 provider below declares.
		/// </summary>
		event IFieldEmissionGunReadoutsEvents2_BeamCurrentChangedEventHandler IFieldEmissionGunReadoutsEvents2_Event.BeamCurrentChanged
		{
			add { add_BeamCurrentChanged(value); }
			remove { remove_BeamCurrentChanged(value); }
		}

		event IFieldEmissionGunReadoutsEvents2_EmissionCurrentChangedEventHandler IFieldEmissionGunReadoutsEvents2_Event.EmissionCurrentChanged
		{
			add { add_EmissionCurrentChanged(value); }
			remove { remove_EmissionCurrentChanged(value); }
		}

		event IFieldEmissionGunReadoutsEvents2_ExtractorVoltageChangedEventHandler IFieldEmissionGunReadoutsEvents2_Event.ExtractorVoltageChanged
		{
			add { add_ExtractorVoltageChanged(value); }
			remove { remove_ExtractorVoltageChanged(value); }
		}

		event IFieldEmissionGunReadoutsEvents2_TemperatureChangedEventHandler IFieldEmissionGunReadoutsEvents2_Event.TemperatureChanged
		{
			add { add_TemperatureChanged(value); }
			remove { remove_TemperatureChanged(value); }
		}
	}

	internal sealed partial class IFieldEmissionGunReadoutsEvents_EventProvider
	{
		/// <summary>
		/// Version-1 readouts provider: beam current, emission current and temperature, with no
		/// extractor-voltage event.
		/// </summary>
		event IFieldEmissionGunReadoutsEvents_BeamCurrentChangedEventHandler IFieldEmissionGunReadoutsEvents_Event.BeamCurrentChanged
		{
			add { add_BeamCurrentChanged(value); }
			remove { remove_BeamCurrentChanged(value); }
		}

		event IFieldEmissionGunReadoutsEvents_EmissionCurrentChangedEventHandler IFieldEmissionGunReadoutsEvents_Event.EmissionCurrentChanged
		{
			add { add_EmissionCurrentChanged(value); }
			remove { remove_EmissionCurrentChanged(value); }
		}

		event IFieldEmissionGunReadoutsEvents_TemperatureChangedEventHandler IFieldEmissionGunReadoutsEvents_Event.TemperatureChanged
		{
			add { add_TemperatureChanged(value); }
			remove { remove_TemperatureChanged(value); }
		}
	}

	internal sealed partial class IFieldEmissionGunStateEvents_EventProvider
	{
		/// <summary>
		/// StateChanged is also declared by several other providers here, each with its own
		/// delegate type; the explicit implementation ties this one to
		/// IFieldEmissionGunStateEvents_Event alone.
		/// </summary>
		event IFieldEmissionGunStateEvents_StateChangedEventHandler IFieldEmissionGunStateEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event IFieldEmissionGunStateEvents_RemainingRampingTimeChangedEventHandler IFieldEmissionGunStateEvents_Event.RemainingRampingTimeChanged
		{
			add { add_RemainingRampingTimeChanged(value); }
			remove { remove_RemainingRampingTimeChanged(value); }
		}
	}

	internal sealed partial class IFieldEmissionGunStatusEvents_EventProvider
	{
		/// <summary>
		/// A single event; the provider still uses an explicit implementation, so StatusChanged is
		/// not public on the class itself.
		/// </summary>
		event IFieldEmissionGunStatusEvents_StatusChangedEventHandler IFieldEmissionGunStatusEvents_Event.StatusChanged
		{
			add { add_StatusChanged(value); }
			remove { remove_StatusChanged(value); }
		}
	}

	internal sealed partial class IFieldEmissionSourceEvents_EventProvider
	{
		/// <summary>
		/// Five field-emission source events. HighVoltageStateChanged and HighVoltageChanged share
		/// names with IThermionicSourceEvents below but use different delegate types.
		/// </summary>
		event IFieldEmissionSourceEvents_HighVoltageStateChangedEventHandler IFieldEmissionSourceEvents_Event.HighVoltageStateChanged
		{
			add { add_HighVoltageStateChanged(value); }
			remove { remove_HighVoltageStateChanged(value); }
		}

		event IFieldEmissionSourceEvents_HighVoltageChangedEventHandler IFieldEmissionSourceEvents_Event.HighVoltageChanged
		{
			add { add_HighVoltageChanged(value); }
			remove { remove_HighVoltageChanged(value); }
		}

		event IFieldEmissionSourceEvents_StateChangedEventHandler IFieldEmissionSourceEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event IFieldEmissionSourceEvents_ExtractorVoltageChangedEventHandler IFieldEmissionSourceEvents_Event.ExtractorVoltageChanged
		{
			add { add_ExtractorVoltageChanged(value); }
			remove { remove_ExtractorVoltageChanged(value); }
		}

		/// <summary>
		/// GunlensSettingChanged is declared only by the field-emission source interface, not by
		/// the thermionic one.
		/// </summary>
		event IFieldEmissionSourceEvents_GunlensSettingChangedEventHandler IFieldEmissionSourceEvents_Event.GunlensSettingChanged
		{
			add { add_GunlensSettingChanged(value); }
			remove { remove_GunlensSettingChanged(value); }
		}
	}

	internal sealed partial class IHighTension2Events_EventProvider
	{
		/// <summary>
		/// Version 2 of the high-tension events declares a different set from version 1 below, not
		/// a superset: StateChanged, TargetVoltageChanged and VoltageSettledChanged, against
		/// version 1's VoltageChanged and StatusChanged.
		/// </summary>
		event IHighTension2Events_StateChangedEventHandler IHighTension2Events_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event IHighTension2Events_TargetVoltageChangedEventHandler IHighTension2Events_Event.TargetVoltageChanged
		{
			add { add_TargetVoltageChanged(value); }
			remove { remove_TargetVoltageChanged(value); }
		}

		event IHighTension2Events_VoltageSettledChangedEventHandler IHighTension2Events_Event.VoltageSettledChanged
		{
			add { add_VoltageSettledChanged(value); }
			remove { remove_VoltageSettledChanged(value); }
		}
	}

	internal sealed partial class IHighTensionEvents_EventProvider
	{
		/// <summary>
		/// Version-1 high-tension provider with VoltageChanged and StatusChanged.
		/// </summary>
		event IHighTensionEvents_VoltageChangedEventHandler IHighTensionEvents_Event.VoltageChanged
		{
			add { add_VoltageChanged(value); }
			remove { remove_VoltageChanged(value); }
		}

		event IHighTensionEvents_StatusChangedEventHandler IHighTensionEvents_Event.StatusChanged
		{
			add { add_StatusChanged(value); }
			remove { remove_StatusChanged(value); }
		}
	}

	internal sealed partial class IHighVoltageOffsetEvents_EventProvider
	{
		/// <summary>
		/// Two high-voltage offset events, one for a change of setpoint and one for settling,
		/// forwarded separately.
		/// </summary>
		event IHighVoltageOffsetEvents_HighVoltageOffsetSetpointChangedEventHandler IHighVoltageOffsetEvents_Event.HighVoltageOffsetSetpointChanged
		{
			add { add_HighVoltageOffsetSetpointChanged(value); }
			remove { remove_HighVoltageOffsetSetpointChanged(value); }
		}

		event IHighVoltageOffsetEvents_HighVoltageOffsetSettledEventHandler IHighVoltageOffsetEvents_Event.HighVoltageOffsetSettled
		{
			add { add_HighVoltageOffsetSettled(value); }
			remove { remove_HighVoltageOffsetSettled(value); }
		}
	}

	internal sealed partial class ISourceStateControlEvents_EventProvider
	{
		/// <summary>
		/// Source state control reports errors through its own ErrorOccurred event next to
		/// StateChanged; both pass straight through.
		/// </summary>
		event ISourceStateControlEvents_StateChangedEventHandler ISourceStateControlEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event ISourceStateControlEvents_ErrorOccurredEventHandler ISourceStateControlEvents_Event.ErrorOccurred
		{
			add { add_ErrorOccurred(value); }
			remove { remove_ErrorOccurred(value); }
		}
	}

	internal sealed partial class ISourceWobblerEvents_EventProvider
	{
		/// <summary>
		/// Wobbler provider: state, amplitude and frequency each have a separate event and delegate
		/// type.
		/// </summary>
		event ISourceWobblerEvents_StateChangedEventHandler ISourceWobblerEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event ISourceWobblerEvents_AmplitudeChangedEventHandler ISourceWobblerEvents_Event.AmplitudeChanged
		{
			add { add_AmplitudeChanged(value); }
			remove { remove_AmplitudeChanged(value); }
		}

		event ISourceWobblerEvents_FrequencyChangedEventHandler ISourceWobblerEvents_Event.FrequencyChanged
		{
			add { add_FrequencyChanged(value); }
			remove { remove_FrequencyChanged(value); }
		}
	}

	internal sealed partial class IThermionicSourceEvents_EventProvider
	{
		/// <summary>
		/// Thermionic source provider; RecoveringFromFlashoverChanged is the event that the
		/// field-emission source provider does not have.
		/// </summary>
		event IThermionicSourceEvents_HighVoltageStateChangedEventHandler IThermionicSourceEvents_Event.HighVoltageStateChanged
		{
			add { add_HighVoltageStateChanged(value); }
			remove { remove_HighVoltageStateChanged(value); }
		}

		event IThermionicSourceEvents_HighVoltageChangedEventHandler IThermionicSourceEvents_Event.HighVoltageChanged
		{
			add { add_HighVoltageChanged(value); }
			remove { remove_HighVoltageChanged(value); }
		}

		event IThermionicSourceEvents_RecoveringFromFlashoverChangedEventHandler IThermionicSourceEvents_Event.RecoveringFromFlashoverChanged
		{
			add { add_RecoveringFromFlashoverChanged(value); }
			remove { remove_RecoveringFromFlashoverChanged(value); }
		}
	}
}
