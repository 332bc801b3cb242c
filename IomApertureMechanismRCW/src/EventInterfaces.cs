/*
 * Declares the managed event interfaces for the aperture mechanism and its heater; the
 * ComEventInterface attribute on each names the COM source interface and the provider class that
 * the runtime uses when a handler is added.
 */
using System;
using System.Runtime.InteropServices;

namespace IomApertureMechanismRCW
{
	[ComEventInterface(typeof(IApertureMechanismEvents), typeof(IApertureMechanismEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IApertureMechanismEvents_Event
	{
		event IApertureMechanismEvents_StateChangedEventHandler StateChanged;
		event IApertureMechanismEvents_SelectedApertureChangedEventHandler SelectedApertureChanged;
		event IApertureMechanismEvents_RestrictionsChangedEventHandler RestrictionsChanged;
		event IApertureMechanismEvents_DataUpdatedEventHandler DataUpdated;
	}

	/// <summary>
	/// Holds a single event; a CoApertureMechanismHeater reference exposes it alongside the heater
	/// interface.
	/// </summary>
	[ComEventInterface(typeof(IApertureMechanismHeaterEvents), typeof(IApertureMechanismHeaterEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IApertureMechanismHeaterEvents_Event
	{
		event IApertureMechanismHeaterEvents_TemperatureStateChangedEventHandler TemperatureStateChanged;
	}
}
