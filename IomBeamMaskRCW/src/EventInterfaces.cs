/*
 * Declares the beam mask's four events; a handler added through this interface goes to
 * IBeamMaskEvents_EventProvider, which the runtime creates for the COM source IBeamMaskEvents.
 */
using System;
using System.Runtime.InteropServices;

namespace IomBeamMaskRCW
{
	[ComEventInterface(typeof(IBeamMaskEvents), typeof(IBeamMaskEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IBeamMaskEvents_Event
	{
		event IBeamMaskEvents_StateChangedEventHandler StateChanged;
		event IBeamMaskEvents_PositionChangedEventHandler PositionChanged;
		event IBeamMaskEvents_MasksUpdatedEventHandler MasksUpdated;
		event IBeamMaskEvents_OnErrorEventHandler OnError;
	}
}
