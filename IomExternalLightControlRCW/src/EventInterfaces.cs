/*
 * Declares the light switch's single state-change event, which the runtime routes to
 * ILightSwitchEvents_EventProvider for the COM source ILightSwitchEvents.
 */
using System;
using System.Runtime.InteropServices;

namespace IomExternalLightControlRCW
{
	[ComEventInterface(typeof(ILightSwitchEvents), typeof(ILightSwitchEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ILightSwitchEvents_Event
	{
		event ILightSwitchEvents_OnLightSwitchStateChangedEventHandler OnLightSwitchStateChanged;
	}
}
