/*
 * Forwards each of the four beam mask events, by explicit interface implementation, to the
 * provider's add_ and remove_ methods of the same name; the events can be reached only through an
 * IBeamMaskEvents_Event reference.
 */
using System;
using System.Runtime.InteropServices;

namespace IomBeamMaskRCW
{
	internal sealed partial class IBeamMaskEvents_EventProvider
	{
		event IBeamMaskEvents_StateChangedEventHandler IBeamMaskEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event IBeamMaskEvents_PositionChangedEventHandler IBeamMaskEvents_Event.PositionChanged
		{
			add { add_PositionChanged(value); }
			remove { remove_PositionChanged(value); }
		}

		event IBeamMaskEvents_MasksUpdatedEventHandler IBeamMaskEvents_Event.MasksUpdated
		{
			add { add_MasksUpdated(value); }
			remove { remove_MasksUpdated(value); }
		}

		event IBeamMaskEvents_OnErrorEventHandler IBeamMaskEvents_Event.OnError
		{
			add { add_OnError(value); }
			remove { remove_OnError(value); }
		}
	}
}
