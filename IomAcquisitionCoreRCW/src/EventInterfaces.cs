/*
 * Declares the .NET event interfaces for two COM source interfaces. For each one,
 * ComEventInterface names the source interface and the provider class whose accessors attach and
 * detach handlers. ComVisible(false) keeps these interfaces from being exposed to COM.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComEventInterface(typeof(IDetector2Events), typeof(IDetector2Events_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IDetector2Events_Event
	{
		event IDetector2Events_IsAvailableChangedEventHandler IsAvailableChanged;
		event IDetector2Events_IsEnabledChangedEventHandler IsEnabledChanged;
		event IDetector2Events_InsertionStateChangedEventHandler InsertionStateChanged;
	}

	[ComEventInterface(typeof(IOperationalStatusEvents), typeof(IOperationalStatusEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IOperationalStatusEvents_Event
	{
		event IOperationalStatusEvents_IsOperationalChangedEventHandler IsOperationalChanged;
	}
}
