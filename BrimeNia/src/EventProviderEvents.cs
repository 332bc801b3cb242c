/*
 * Implements both event names of IIVISEvents_Event by handing each handler to the same
 * add_StateChanged and remove_StateChanged methods, so both names share one subscription path.
 */
using System;
using System.Runtime.InteropServices;

namespace BrimeNia
{
	internal sealed partial class IIVISEvents_EventProvider
	{
		event IIVISEvents_StateChangedEventHandler IIVISEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event IIVISEvents_StateChangedEventHandler IIVISEvents_Event.onStateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}
	}
}
