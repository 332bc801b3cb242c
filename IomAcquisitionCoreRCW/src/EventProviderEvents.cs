/*
 * Implements the event interfaces explicitly on their provider classes. Each add accessor passes
 * the handler to the add_ method of the same name in that partial class, and each remove accessor
 * passes it to the remove_ method. Because the implementations are explicit, the events are
 * reached only through IDetector2Events_Event or IOperationalStatusEvents_Event.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	internal sealed partial class IDetector2Events_EventProvider
	{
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

	internal sealed partial class IOperationalStatusEvents_EventProvider
	{
		event IOperationalStatusEvents_IsOperationalChangedEventHandler IOperationalStatusEvents_Event.IsOperationalChanged
		{
			add { add_IsOperationalChanged(value); }
			remove { remove_IsOperationalChanged(value); }
		}
	}
}
