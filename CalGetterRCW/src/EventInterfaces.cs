/*
 * Exposes the ICalibrationsEvents source as two .NET events; ComEventInterface names
 * ICalibrationsEvents_EventProvider as the class that carries out subscriptions.
 */
using System;
using System.Runtime.InteropServices;

namespace CalGetterRCW
{
	[ComEventInterface(typeof(ICalibrationsEvents), typeof(ICalibrationsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICalibrationsEvents_Event
	{
		event ICalibrationsEvents_OnCalibrationsUpdatedEventHandler OnCalibrationsUpdated;
		event ICalibrationsEvents_OnToolMatchFormEventHandler OnToolMatchForm;
	}
}
