/*
 * Exposes the hand panel's TemRotationOffsetChanged as a .NET event, tied by ComEventInterface to
 * IHandPanelEvents.
 */
using System;
using System.Runtime.InteropServices;

namespace IomHandPanelRCW
{
	[ComEventInterface(typeof(IHandPanelEvents), typeof(IHandPanelEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IHandPanelEvents_Event
	{
		event IHandPanelEvents_TemRotationOffsetChangedEventHandler TemRotationOffsetChanged;
	}
}
