/*
 * Implements each event of ICalibrationsEvents_Event explicitly by passing the handler to the
 * provider's matching add_ or remove_ method.
 */
using System;
using System.Runtime.InteropServices;

namespace CalGetterRCW
{
	internal sealed partial class ICalibrationsEvents_EventProvider
	{
		event ICalibrationsEvents_OnCalibrationsUpdatedEventHandler ICalibrationsEvents_Event.OnCalibrationsUpdated
		{
			add { add_OnCalibrationsUpdated(value); }
			remove { remove_OnCalibrationsUpdated(value); }
		}

		event ICalibrationsEvents_OnToolMatchFormEventHandler ICalibrationsEvents_Event.OnToolMatchForm
		{
			add { add_OnToolMatchForm(value); }
			remove { remove_OnToolMatchForm(value); }
		}
	}
}
