/*
 * Declares the gun's managed event interfaces; each ComEventInterface attribute names the COM
 * source interface and the provider class that the runtime uses to connect handlers added through
 * it. Several subsystems have a first and a second version with separate delegate types, so a
 * delegate built for one version's event cannot be added to the other version's event. Handlers
 * are chosen per interface, not per event name: StateChanged appears on five interfaces with five
 * different delegate types.
 */
using System;
using System.Runtime.InteropServices;

namespace IomGunRCW
{
	/// <summary>
	/// Version 2 of the extraction events has the three events of the first version plus
	/// OptimalVoltageChanged, and each event has a delegate type of its own.
	/// </summary>
	[ComEventInterface(typeof(IFieldEmissionGunExtractionEvents2), typeof(IFieldEmissionGunExtractionEvents2_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFieldEmissionGunExtractionEvents2_Event
	{
		event IFieldEmissionGunExtractionEvents2_VoltageSettledEventHandler VoltageSettled;
		event IFieldEmissionGunExtractionEvents2_RangeChangedEventHandler RangeChanged;
		event IFieldEmissionGunExtractionEvents2_TargetVoltageChangedEventHandler TargetVoltageChanged;
		event IFieldEmissionGunExtractionEvents2_OptimalVoltageChangedEventHandler OptimalVoltageChanged;
	}

	/// <summary>
	/// This is the first version of the extraction events; code written against it never sees
	/// OptimalVoltageChanged.
	/// </summary>
	[ComEventInterface(typeof(IFieldEmissionGunExtractionEvents), typeof(IFieldEmissionGunExtractionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFieldEmissionGunExtractionEvents_Event
	{
		event IFieldEmissionGunExtractionEvents_VoltageSettledEventHandler VoltageSettled;
		event IFieldEmissionGunExtractionEvents_RangeChangedEventHandler RangeChanged;
		event IFieldEmissionGunExtractionEvents_TargetVoltageChangedEventHandler TargetVoltageChanged;
	}

	/// <summary>
	/// Version 2 of the flashing events adds PostLowTemperatureFlashingActionChanged to the three
	/// events of the first version.
	/// </summary>
	[ComEventInterface(typeof(IFieldEmissionGunFlashingEvents2), typeof(IFieldEmissionGunFlashingEvents2_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFieldEmissionGunFlashingEvents2_Event
	{
		event IFieldEmissionGunFlashingEvents2_AdvisedFlashingChangedEventHandler AdvisedFlashingChanged;
		event IFieldEmissionGunFlashingEvents2_HighTemperatureFlashingCountChangedEventHandler HighTemperatureFlashingCountChanged;
		event IFieldEmissionGunFlashingEvents2_FlashingCompletedEventHandler FlashingCompleted;
		event IFieldEmissionGunFlashingEvents2_PostLowTemperatureFlashingActionChangedEventHandler PostLowTemperatureFlashingActionChanged;
	}

	/// <summary>
	/// This is the first version of the flashing events; coFieldEmissionGunFlashing pairs it with
	/// IFieldEmissionGunFlashing.
	/// </summary>
	[ComEventInterface(typeof(IFieldEmissionGunFlashingEvents), typeof(IFieldEmissionGunFlashingEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFieldEmissionGunFlashingEvents_Event
	{
		event IFieldEmissionGunFlashingEvents_AdvisedFlashingChangedEventHandler AdvisedFlashingChanged;
		event IFieldEmissionGunFlashingEvents_HighTemperatureFlashingCountChangedEventHandler HighTemperatureFlashingCountChanged;
		event IFieldEmissionGunFlashingEvents_FlashingCompletedEventHandler FlashingCompleted;
	}

	/// <summary>
	/// These are the focus index events: FocusIndexChanged and Focused each come with their own
	/// delegate type, and coFieldEmissionGunFocusIndex offers them.
	/// </summary>
	[ComEventInterface(typeof(IFieldEmissionGunFocusIndexEvents), typeof(IFieldEmissionGunFocusIndexEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFieldEmissionGunFocusIndexEvents_Event
	{
		event IFieldEmissionGunFocusIndexEvents_FocusIndexChangedEventHandler FocusIndexChanged;
		event IFieldEmissionGunFocusIndexEvents_FocusedEventHandler Focused;
	}

	/// <summary>
	/// Version 2 of the readout events adds ExtractorVoltageChanged; the other three event names
	/// match the first version.
	/// </summary>
	[ComEventInterface(typeof(IFieldEmissionGunReadoutsEvents2), typeof(IFieldEmissionGunReadoutsEvents2_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFieldEmissionGunReadoutsEvents2_Event
	{
		event IFieldEmissionGunReadoutsEvents2_BeamCurrentChangedEventHandler BeamCurrentChanged;
		event IFieldEmissionGunReadoutsEvents2_EmissionCurrentChangedEventHandler EmissionCurrentChanged;
		event IFieldEmissionGunReadoutsEvents2_ExtractorVoltageChangedEventHandler ExtractorVoltageChanged;
		event IFieldEmissionGunReadoutsEvents2_TemperatureChangedEventHandler TemperatureChanged;
	}

	/// <summary>
	/// This is the first version of the readout events, without ExtractorVoltageChanged.
	/// </summary>
	[ComEventInterface(typeof(IFieldEmissionGunReadoutsEvents), typeof(IFieldEmissionGunReadoutsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFieldEmissionGunReadoutsEvents_Event
	{
		event IFieldEmissionGunReadoutsEvents_BeamCurrentChangedEventHandler BeamCurrentChanged;
		event IFieldEmissionGunReadoutsEvents_EmissionCurrentChangedEventHandler EmissionCurrentChanged;
		event IFieldEmissionGunReadoutsEvents_TemperatureChangedEventHandler TemperatureChanged;
	}

	/// <summary>
	/// These are the gun state events, paired with IFieldEmissionGunState in
	/// coFieldEmissionGunState.
	/// </summary>
	[ComEventInterface(typeof(IFieldEmissionGunStateEvents), typeof(IFieldEmissionGunStateEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFieldEmissionGunStateEvents_Event
	{
		event IFieldEmissionGunStateEvents_StateChangedEventHandler StateChanged;
		event IFieldEmissionGunStateEvents_RemainingRampingTimeChangedEventHandler RemainingRampingTimeChanged;
	}

	/// <summary>
	/// Holds a single StatusChanged event, whose delegate type differs from that of
	/// IHighTensionEvents_Event.StatusChanged.
	/// </summary>
	[ComEventInterface(typeof(IFieldEmissionGunStatusEvents), typeof(IFieldEmissionGunStatusEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFieldEmissionGunStatusEvents_Event
	{
		event IFieldEmissionGunStatusEvents_StatusChangedEventHandler StatusChanged;
	}

	/// <summary>
	/// These are the field emission source events, reached through Feg1Source or
	/// FieldEmissionSource; ExtractorVoltageChanged here is a separate event from the one in the
	/// readout interfaces and has its own delegate type.
	/// </summary>
	[ComEventInterface(typeof(IFieldEmissionSourceEvents), typeof(IFieldEmissionSourceEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFieldEmissionSourceEvents_Event
	{
		event IFieldEmissionSourceEvents_HighVoltageStateChangedEventHandler HighVoltageStateChanged;
		event IFieldEmissionSourceEvents_HighVoltageChangedEventHandler HighVoltageChanged;
		event IFieldEmissionSourceEvents_StateChangedEventHandler StateChanged;
		event IFieldEmissionSourceEvents_ExtractorVoltageChangedEventHandler ExtractorVoltageChanged;
		event IFieldEmissionSourceEvents_GunlensSettingChangedEventHandler GunlensSettingChanged;
	}

	/// <summary>
	/// Version 2 of the high tension events shares no event name with IHighTensionEvents_Event, so
	/// moving between the two needs new handlers rather than a change of type.
	/// </summary>
	[ComEventInterface(typeof(IHighTension2Events), typeof(IHighTension2Events_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IHighTension2Events_Event
	{
		event IHighTension2Events_StateChangedEventHandler StateChanged;
		event IHighTension2Events_TargetVoltageChangedEventHandler TargetVoltageChanged;
		event IHighTension2Events_VoltageSettledChangedEventHandler VoltageSettledChanged;
	}

	/// <summary>
	/// This is the first version of the high tension events, covering voltage and status changes.
	/// </summary>
	[ComEventInterface(typeof(IHighTensionEvents), typeof(IHighTensionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IHighTensionEvents_Event
	{
		event IHighTensionEvents_VoltageChangedEventHandler VoltageChanged;
		event IHighTensionEvents_StatusChangedEventHandler StatusChanged;
	}

	/// <summary>
	/// These are the offset events, paired with IHighVoltageOffset in coHighVoltageOffset.
	/// </summary>
	[ComEventInterface(typeof(IHighVoltageOffsetEvents), typeof(IHighVoltageOffsetEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IHighVoltageOffsetEvents_Event
	{
		event IHighVoltageOffsetEvents_HighVoltageOffsetSetpointChangedEventHandler HighVoltageOffsetSetpointChanged;
		event IHighVoltageOffsetEvents_HighVoltageOffsetSettledEventHandler HighVoltageOffsetSettled;
	}

	/// <summary>
	/// These are the state and error events of source state control, paired with
	/// ISourceStateControl in coSourceStateControlEvents.
	/// </summary>
	[ComEventInterface(typeof(ISourceStateControlEvents), typeof(ISourceStateControlEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISourceStateControlEvents_Event
	{
		event ISourceStateControlEvents_StateChangedEventHandler StateChanged;
		event ISourceStateControlEvents_ErrorOccurredEventHandler ErrorOccurred;
	}

	/// <summary>
	/// These are the wobbler events for state, amplitude and frequency changes, and each is a
	/// separate subscription.
	/// </summary>
	[ComEventInterface(typeof(ISourceWobblerEvents), typeof(ISourceWobblerEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ISourceWobblerEvents_Event
	{
		event ISourceWobblerEvents_StateChangedEventHandler StateChanged;
		event ISourceWobblerEvents_AmplitudeChangedEventHandler AmplitudeChanged;
		event ISourceWobblerEvents_FrequencyChangedEventHandler FrequencyChanged;
	}

	/// <summary>
	/// These are the thermionic source events; RecoveringFromFlashoverChanged has no counterpart in
	/// the field emission source events.
	/// </summary>
	[ComEventInterface(typeof(IThermionicSourceEvents), typeof(IThermionicSourceEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IThermionicSourceEvents_Event
	{
		event IThermionicSourceEvents_HighVoltageStateChangedEventHandler HighVoltageStateChanged;
		event IThermionicSourceEvents_HighVoltageChangedEventHandler HighVoltageChanged;
		event IThermionicSourceEvents_RecoveringFromFlashoverChangedEventHandler RecoveringFromFlashoverChanged;
	}
}
