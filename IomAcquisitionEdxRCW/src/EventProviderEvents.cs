/*
 * Implements each event interface explicitly on its provider class, with one accessor pair for
 * each event. Every add passes the handler to the add_ method of the same name in that partial
 * class, and every remove passes it to the remove_ method, so the connection to the COM source is
 * made there and not in these accessors. Because the implementations are explicit, code reaches
 * them only through the event interface, which ComEventInterface maps to the provider.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionEdxRCW
{
	internal sealed partial class IDetector2Events_EventProvider
	{
		/// <summary>
		/// This provider serves this namespace's IDetector2Events_Event. The core namespace has a
		/// provider of the same name for its own interface, and the two are distinct types.
		/// </summary>
		event IDetector2Events_IsAvailableChangedEventHandler IDetector2Events_Event.IsAvailableChanged
		{
			add { add_IsAvailableChanged(value); }
			remove { remove_IsAvailableChanged(value); }
		}

		event IDetector2Events_IsEnabledChangedEventHandler IDetector2Events_Event.IsEnabledChanged
		{
			add { add_IsEnabledChanged(value); }
			remove { remove_IsEnabledChanged(value); }
		}

		event IDetector2Events_InsertionStateChangedEventHandler IDetector2Events_Event.InsertionStateChanged
		{
			add { add_InsertionStateChanged(value); }
			remove { remove_InsertionStateChanged(value); }
		}
	}

	internal sealed partial class IEdxTaskEvents2_EventProvider
	{
		/// <summary>
		/// OnStopped and OnFailed belong to the second task source interface, so their provider is
		/// separate from the one for OnStateChanged and OnError.
		/// </summary>
		event IEdxTaskEvents2_OnStoppedEventHandler IEdxTaskEvents2_Event.OnStopped
		{
			add { add_OnStopped(value); }
			remove { remove_OnStopped(value); }
		}

		event IEdxTaskEvents2_OnFailedEventHandler IEdxTaskEvents2_Event.OnFailed
		{
			add { add_OnFailed(value); }
			remove { remove_OnFailed(value); }
		}
	}

	internal sealed partial class IEdxTaskEvents_EventProvider
	{
		event IEdxTaskEvents_OnStateChangedEventHandler IEdxTaskEvents_Event.OnStateChanged
		{
			add { add_OnStateChanged(value); }
			remove { remove_OnStateChanged(value); }
		}

		event IEdxTaskEvents_OnErrorEventHandler IEdxTaskEvents_Event.OnError
		{
			add { add_OnError(value); }
			remove { remove_OnError(value); }
		}
	}

	internal sealed partial class ISuperXDetectorEvents_EventProvider
	{
		/// <summary>
		/// The SuperX detector provider forwards four events: the three shared detector events and
		/// ConnectedChanged.
		/// </summary>
		event ISuperXDetectorEvents_IsAvailableChangedEventHandler ISuperXDetectorEvents_Event.IsAvailableChanged
		{
			add { add_IsAvailableChanged(value); }
			remove { remove_IsAvailableChanged(value); }
		}

		event ISuperXDetectorEvents_IsEnabledChangedEventHandler ISuperXDetectorEvents_Event.IsEnabledChanged
		{
			add { add_IsEnabledChanged(value); }
			remove { remove_IsEnabledChanged(value); }
		}

		event ISuperXDetectorEvents_InsertionStateChangedEventHandler ISuperXDetectorEvents_Event.InsertionStateChanged
		{
			add { add_InsertionStateChanged(value); }
			remove { remove_InsertionStateChanged(value); }
		}

		event ISuperXDetectorEvents_ConnectedChangedEventHandler ISuperXDetectorEvents_Event.ConnectedChanged
		{
			add { add_ConnectedChanged(value); }
			remove { remove_ConnectedChanged(value); }
		}
	}

	internal sealed partial class ISuperXGunLensIntensityLimiterEvents_EventProvider
	{
		event ISuperXGunLensIntensityLimiterEvents_IsEnabledChangedEventHandler ISuperXGunLensIntensityLimiterEvents_Event.IsEnabledChanged
		{
			add { add_IsEnabledChanged(value); }
			remove { remove_IsEnabledChanged(value); }
		}
	}

	internal sealed partial class ISuperXProtectorEvents_EventProvider
	{
		/// <summary>
		/// Intervened is forwarded like the other events, and callers subscribe to it through a
		/// SuperXProtector reference.
		/// </summary>
		event ISuperXProtectorEvents_IntervenedEventHandler ISuperXProtectorEvents_Event.Intervened
		{
			add { add_Intervened(value); }
			remove { remove_Intervened(value); }
		}
	}

	internal sealed partial class ISuperXShutterEvents_EventProvider
	{
		event ISuperXShutterEvents_StateChangedEventHandler ISuperXShutterEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}
	}

	internal sealed partial class ISuperXTemperatureControlEvents_EventProvider
	{
		event ISuperXTemperatureControlEvents_StateChangedEventHandler ISuperXTemperatureControlEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}
	}
}
