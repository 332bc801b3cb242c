/*
 * Implements the event interfaces of the autoloader vacuum, sample manager and temperature control
 * event providers. Each event is implemented explicitly, and its add and remove accessors hand the
 * delegate straight to the provider's add_ or remove_ method of the same name. Subscribing through
 * the _Event interface therefore has the same effect as calling those methods. Because the
 * implementations are explicit, the events are reachable only through a reference typed as the
 * interface, such as the coclass interfaces that include it. Each interface version has its own
 * delegate types, so a handler typed for one provider cannot be added to another without
 * rebinding.
 */
using System;
using System.Runtime.InteropServices;

namespace DaldeFen
{
	internal sealed partial class IAutoloaderVacuumEvents_EventProvider
	{
		/// <summary>
		/// Removing a handler that was never added is passed on to remove_VacuumTurboChanged just
		/// the same; nothing here checks for it.
		/// </summary>
		event IAutoloaderVacuumEvents_VacuumTurboChangedEventHandler IAutoloaderVacuumEvents_Event.VacuumTurboChanged
		{
			add { add_VacuumTurboChanged(value); }
			remove { remove_VacuumTurboChanged(value); }
		}

		event IAutoloaderVacuumEvents_OnPressureChangedEventHandler IAutoloaderVacuumEvents_Event.OnPressureChanged
		{
			add { add_OnPressureChanged(value); }
			remove { remove_OnPressureChanged(value); }
		}

		/// <summary>
		/// Shared by coAutoloaderVacuum and coAutoloaderVacuum2, which both include
		/// IAutoloaderVacuumEvents_Event.
		/// </summary>
		event IAutoloaderVacuumEvents_onAsyActionFinishedEventHandler IAutoloaderVacuumEvents_Event.onAsyActionFinished
		{
			add { add_onAsyActionFinished(value); }
			remove { remove_onAsyActionFinished(value); }
		}
	}

	internal sealed partial class ISampleManagerEvents2_EventProvider
	{
		/// <summary>
		/// The first nine events mirror ISampleManagerEvents one for one but use the Events2
		/// delegate types; coSampleManager3_1 is the coclass interface that includes this event
		/// interface.
		/// </summary>
		event ISampleManagerEvents2_OnDockCassetteStateChangedEventHandler ISampleManagerEvents2_Event.OnDockCassetteStateChanged
		{
			add { add_OnDockCassetteStateChanged(value); }
			remove { remove_OnDockCassetteStateChanged(value); }
		}

		event ISampleManagerEvents2_OnUndockCassetteStateChangedEventHandler ISampleManagerEvents2_Event.OnUndockCassetteStateChanged
		{
			add { add_OnUndockCassetteStateChanged(value); }
			remove { remove_OnUndockCassetteStateChanged(value); }
		}

		event ISampleManagerEvents2_OnCassetteInDockerChangedEventHandler ISampleManagerEvents2_Event.OnCassetteInDockerChanged
		{
			add { add_OnCassetteInDockerChanged(value); }
			remove { remove_OnCassetteInDockerChanged(value); }
		}

		event ISampleManagerEvents2_OnProgressDetailsChangedEventHandler ISampleManagerEvents2_Event.OnProgressDetailsChanged
		{
			add { add_OnProgressDetailsChanged(value); }
			remove { remove_OnProgressDetailsChanged(value); }
		}

		event ISampleManagerEvents2_OnProgressChangedEventHandler ISampleManagerEvents2_Event.OnProgressChanged
		{
			add { add_OnProgressChanged(value); }
			remove { remove_OnProgressChanged(value); }
		}

		event ISampleManagerEvents2_OnAutoloaderStateChangedEventHandler ISampleManagerEvents2_Event.OnAutoloaderStateChanged
		{
			add { add_OnAutoloaderStateChanged(value); }
			remove { remove_OnAutoloaderStateChanged(value); }
		}

		event ISampleManagerEvents2_LeaveCartridgeOnStageChangedEventHandler ISampleManagerEvents2_Event.LeaveCartridgeOnStageChanged
		{
			add { add_LeaveCartridgeOnStageChanged(value); }
			remove { remove_LeaveCartridgeOnStageChanged(value); }
		}

		event ISampleManagerEvents2_onLastCassetteLoadChangedEventHandler ISampleManagerEvents2_Event.onLastCassetteLoadChanged
		{
			add { add_onLastCassetteLoadChanged(value); }
			remove { remove_onLastCassetteLoadChanged(value); }
		}

		event ISampleManagerEvents2_onAsyActionFinishedEventHandler ISampleManagerEvents2_Event.onAsyActionFinished
		{
			add { add_onAsyActionFinished(value); }
			remove { remove_onAsyActionFinished(value); }
		}

		/// <summary>
		/// From here on are the three events ISampleManagerEvents lacks: the cassette slot map, the
		/// origin slot of the cartridge on the stage, and stage occupation.
		/// </summary>
		event ISampleManagerEvents2_CassetteSlotMapChangedEventHandler ISampleManagerEvents2_Event.CassetteSlotMapChanged
		{
			add { add_CassetteSlotMapChanged(value); }
			remove { remove_CassetteSlotMapChanged(value); }
		}

		event ISampleManagerEvents2_StageCartridgeOriginChangedEventHandler ISampleManagerEvents2_Event.StageCartridgeOriginChanged
		{
			add { add_StageCartridgeOriginChanged(value); }
			remove { remove_StageCartridgeOriginChanged(value); }
		}

		event ISampleManagerEvents2_StageOccupationChangedEventHandler ISampleManagerEvents2_Event.StageOccupationChanged
		{
			add { add_StageOccupationChanged(value); }
			remove { remove_StageOccupationChanged(value); }
		}
	}

	internal sealed partial class ISampleManagerEvents_EventProvider
	{
		/// <summary>
		/// Implements ISampleManagerEvents_Event, the event interface that coSampleManager,
		/// coSampleManager2 and coSampleManager3 include; its nine events match the first nine of
		/// ISampleManagerEvents2 by name.
		/// </summary>
		event ISampleManagerEvents_OnDockCassetteStateChangedEventHandler ISampleManagerEvents_Event.OnDockCassetteStateChanged
		{
			add { add_OnDockCassetteStateChanged(value); }
			remove { remove_OnDockCassetteStateChanged(value); }
		}

		event ISampleManagerEvents_OnUndockCassetteStateChangedEventHandler ISampleManagerEvents_Event.OnUndockCassetteStateChanged
		{
			add { add_OnUndockCassetteStateChanged(value); }
			remove { remove_OnUndockCassetteStateChanged(value); }
		}

		event ISampleManagerEvents_OnCassetteInDockerChangedEventHandler ISampleManagerEvents_Event.OnCassetteInDockerChanged
		{
			add { add_OnCassetteInDockerChanged(value); }
			remove { remove_OnCassetteInDockerChanged(value); }
		}

		event ISampleManagerEvents_OnProgressDetailsChangedEventHandler ISampleManagerEvents_Event.OnProgressDetailsChanged
		{
			add { add_OnProgressDetailsChanged(value); }
			remove { remove_OnProgressDetailsChanged(value); }
		}

		event ISampleManagerEvents_OnProgressChangedEventHandler ISampleManagerEvents_Event.OnProgressChanged
		{
			add { add_OnProgressChanged(value); }
			remove { remove_OnProgressChanged(value); }
		}

		event ISampleManagerEvents_OnAutoloaderStateChangedEventHandler ISampleManagerEvents_Event.OnAutoloaderStateChanged
		{
			add { add_OnAutoloaderStateChanged(value); }
			remove { remove_OnAutoloaderStateChanged(value); }
		}

		event ISampleManagerEvents_LeaveCartridgeOnStageChangedEventHandler ISampleManagerEvents_Event.LeaveCartridgeOnStageChanged
		{
			add { add_LeaveCartridgeOnStageChanged(value); }
			remove { remove_LeaveCartridgeOnStageChanged(value); }
		}

		event ISampleManagerEvents_onLastCassetteLoadChangedEventHandler ISampleManagerEvents_Event.onLastCassetteLoadChanged
		{
			add { add_onLastCassetteLoadChanged(value); }
			remove { remove_onLastCassetteLoadChanged(value); }
		}

		/// <summary>
		/// onAsyActionFinished appears in the vacuum, both sample manager and temperature control 3
		/// providers; each is a separate event with its own delegate type, so a handler must be
		/// added to each object it should hear.
		/// </summary>
		event ISampleManagerEvents_onAsyActionFinishedEventHandler ISampleManagerEvents_Event.onAsyActionFinished
		{
			add { add_onAsyActionFinished(value); }
			remove { remove_onAsyActionFinished(value); }
		}
	}

	internal sealed partial class ITemperatureControl2Events_EventProvider
	{
		/// <summary>
		/// Temperature control 2 raises only state changes; current and requested state are
		/// separate events, so a handler watching both must be added to each.
		/// </summary>
		event ITemperatureControl2Events_CurrentStateChangedEventHandler ITemperatureControl2Events_Event.CurrentStateChanged
		{
			add { add_CurrentStateChanged(value); }
			remove { remove_CurrentStateChanged(value); }
		}

		event ITemperatureControl2Events_RequestedStateChangedEventHandler ITemperatureControl2Events_Event.RequestedStateChanged
		{
			add { add_RequestedStateChanged(value); }
			remove { remove_RequestedStateChanged(value); }
		}
	}

	internal sealed partial class ITemperatureControl3Events_EventProvider
	{
		/// <summary>
		/// Same event names as version 2 but with ITemperatureControl3Events delegate types, so
		/// version 2 handlers do not attach here by type.
		/// </summary>
		event ITemperatureControl3Events_CurrentStateChangedEventHandler ITemperatureControl3Events_Event.CurrentStateChanged
		{
			add { add_CurrentStateChanged(value); }
			remove { remove_CurrentStateChanged(value); }
		}

		event ITemperatureControl3Events_RequestedStateChangedEventHandler ITemperatureControl3Events_Event.RequestedStateChanged
		{
			add { add_RequestedStateChanged(value); }
			remove { remove_RequestedStateChanged(value); }
		}

		/// <summary>
		/// Version 3 adds onAsyActionFinished to the two state events; coTemperatureControl3 and
		/// coTemperatureControl4 both include this event interface.
		/// </summary>
		event ITemperatureControl3Events_onAsyActionFinishedEventHandler ITemperatureControl3Events_Event.onAsyActionFinished
		{
			add { add_onAsyActionFinished(value); }
			remove { remove_onAsyActionFinished(value); }
		}
	}
}
