/*
 * Maps the events of both event interfaces onto each provider's own add_ and remove_ methods, so a
 * handler added or removed through the interface reaches the provider unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace IomApertureMechanismRCW
{
	internal sealed partial class IApertureMechanismEvents_EventProvider
	{
		/// <summary>
		/// These are explicit implementations, so the events exist only through an
		/// IApertureMechanismEvents_Event reference and not on the provider's own type.
		/// </summary>
		event IApertureMechanismEvents_StateChangedEventHandler IApertureMechanismEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}

		event IApertureMechanismEvents_SelectedApertureChangedEventHandler IApertureMechanismEvents_Event.SelectedApertureChanged
		{
			add { add_SelectedApertureChanged(value); }
			remove { remove_SelectedApertureChanged(value); }
		}

		event IApertureMechanismEvents_RestrictionsChangedEventHandler IApertureMechanismEvents_Event.RestrictionsChanged
		{
			add { add_RestrictionsChanged(value); }
			remove { remove_RestrictionsChanged(value); }
		}

		event IApertureMechanismEvents_DataUpdatedEventHandler IApertureMechanismEvents_Event.DataUpdated
		{
			add { add_DataUpdated(value); }
			remove { remove_DataUpdated(value); }
		}
	}

	internal sealed partial class IApertureMechanismHeaterEvents_EventProvider
	{
		/// <summary>
		/// The heater's single event is forwarded in the same way.
		/// </summary>
		event IApertureMechanismHeaterEvents_TemperatureStateChangedEventHandler IApertureMechanismHeaterEvents_Event.TemperatureStateChanged
		{
			add { add_TemperatureStateChanged(value); }
			remove { remove_TemperatureStateChanged(value); }
		}
	}
}
