/*
 * Implements IFegRegEvents_Event on IFegRegEvents_EventProvider. Each of the twelve events is an
 * explicit implementation whose add and remove pass the delegate to the provider's add_ or remove_
 * method of the same name. Explicit implementation keeps the events off the provider's own public
 * surface, so they are reached through the interface. Adding or renaming an event in
 * IFegRegEvents_Event needs a matching block here and matching add_ and remove_ methods, or the
 * class no longer compiles.
 */
using System;
using System.Runtime.InteropServices;

namespace FegRegistersRCW
{
	internal sealed partial class IFegRegEvents_EventProvider
	{
		/// <summary>
		/// Event order here follows IFegRegEvents_Event but does not have to; explicit
		/// implementations bind by name and type.
		/// </summary>
		event IFegRegEvents_FunctionReadyChangedEventHandler IFegRegEvents_Event.FunctionReadyChanged
		{
			add { add_FunctionReadyChanged(value); }
			remove { remove_FunctionReadyChanged(value); }
		}

		event IFegRegEvents_RegisterSetEventHandler IFegRegEvents_Event.RegisterSet
		{
			add { add_RegisterSet(value); }
			remove { remove_RegisterSet(value); }
		}

		event IFegRegEvents_RegisterUpdatedEventHandler IFegRegEvents_Event.RegisterUpdated
		{
			add { add_RegisterUpdated(value); }
			remove { remove_RegisterUpdated(value); }
		}

		event IFegRegEvents_RegisterListChangedEventHandler IFegRegEvents_Event.RegisterListChanged
		{
			add { add_RegisterListChanged(value); }
			remove { remove_RegisterListChanged(value); }
		}

		event IFegRegEvents_LastLoadedChangedEventHandler IFegRegEvents_Event.LastLoadedChanged
		{
			add { add_LastLoadedChanged(value); }
			remove { remove_LastLoadedChanged(value); }
		}

		event IFegRegEvents_OptionsChangedEventHandler IFegRegEvents_Event.OptionsChanged
		{
			add { add_OptionsChanged(value); }
			remove { remove_OptionsChanged(value); }
		}

		event IFegRegEvents_FileLoadedEventHandler IFegRegEvents_Event.FileLoaded
		{
			add { add_FileLoaded(value); }
			remove { remove_FileLoaded(value); }
		}

		event IFegRegEvents_FileSavedEventHandler IFegRegEvents_Event.FileSaved
		{
			add { add_FileSaved(value); }
			remove { remove_FileSaved(value); }
		}

		event IFegRegEvents_FileMergedEventHandler IFegRegEvents_Event.FileMerged
		{
			add { add_FileMerged(value); }
			remove { remove_FileMerged(value); }
		}

		event IFegRegEvents_ControlStateChangedEventHandler IFegRegEvents_Event.ControlStateChanged
		{
			add { add_ControlStateChanged(value); }
			remove { remove_ControlStateChanged(value); }
		}

		event IFegRegEvents_StatusPanelChangedEventHandler IFegRegEvents_Event.StatusPanelChanged
		{
			add { add_StatusPanelChanged(value); }
			remove { remove_StatusPanelChanged(value); }
		}

		/// <summary>
		/// value is handed over unchanged, so a null handler reaches add_DisplayMessagebox or
		/// remove_DisplayMessagebox as null.
		/// </summary>
		event IFegRegEvents_DisplayMessageboxEventHandler IFegRegEvents_Event.DisplayMessagebox
		{
			add { add_DisplayMessagebox(value); }
			remove { remove_DisplayMessagebox(value); }
		}
	}
}
