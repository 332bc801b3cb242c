using System;
using System.Runtime.InteropServices;

namespace BrimeNia
{
	[ComEventInterface(typeof(IIVISEvents), typeof(IIVISEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IIVISEvents_Event
	{
		event IIVISEvents_StateChangedEventHandler StateChanged;
		// The name the TEM layer subscribes under; it is the same notification.
		event IIVISEvents_StateChangedEventHandler onStateChanged;
	}
}
