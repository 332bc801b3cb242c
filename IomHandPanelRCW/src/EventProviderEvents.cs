/*
 * Implements TemRotationOffsetChanged on the hand-panel provider, passing each handler to
 * add_TemRotationOffsetChanged or remove_TemRotationOffsetChanged.
 */
using System;
using System.Runtime.InteropServices;

namespace IomHandPanelRCW
{
	internal sealed partial class IHandPanelEvents_EventProvider
	{
		event IHandPanelEvents_TemRotationOffsetChangedEventHandler IHandPanelEvents_Event.TemRotationOffsetChanged
		{
			add { add_TemRotationOffsetChanged(value); }
			remove { remove_TemRotationOffsetChanged(value); }
		}
	}
}
