/*
 * Maps the light switch event, by explicit interface implementation, onto the provider's own add_
 * and remove_ methods, passing each handler unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace IomExternalLightControlRCW
{
	internal sealed partial class ILightSwitchEvents_EventProvider
	{
		event ILightSwitchEvents_OnLightSwitchStateChangedEventHandler ILightSwitchEvents_Event.OnLightSwitchStateChanged
		{
			add { add_OnLightSwitchStateChanged(value); }
			remove { remove_OnLightSwitchStateChanged(value); }
		}
	}
}
