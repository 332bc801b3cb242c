/*
 * Declares the delegate types of the FEG register events and IFegRegEvents_Event, which lists the
 * twelve events. The ComEventInterface attribute ties that interface to the IFegRegEvents source
 * interface and to IFegRegEvents_EventProvider, through which the runtime connects managed
 * handlers to the COM server. BStr parameters arrive as .NET strings.
 */
using System;
using System.Runtime.InteropServices;

namespace FegRegistersRCW
{
	/// <summary>
	/// RegisterSet and RegisterUpdated share a signature but are distinct delegate types, so one
	/// method can serve both only by being added to each event.
	/// </summary>
	[ComVisible(false)]
	public delegate void IFegRegEvents_RegisterSetEventHandler([In, MarshalAs(UnmanagedType.BStr)] string RegisterName, [In] bool Success);

	[ComVisible(false)]
	public delegate void IFegRegEvents_RegisterUpdatedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string RegisterName, [In] bool Success);

	[ComVisible(false)]
	public delegate void IFegRegEvents_LastLoadedChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string RegisterName);

	[ComVisible(false)]
	public delegate void IFegRegEvents_FileLoadedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int Res);

	/// <summary>
	/// Unlike FileLoaded and FileMerged, FileSaved also passes an Error string next to the int Res.
	/// </summary>
	[ComVisible(false)]
	public delegate void IFegRegEvents_FileSavedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int Res, [In, MarshalAs(UnmanagedType.BStr)] string Error);

	[ComVisible(false)]
	public delegate void IFegRegEvents_FileMergedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int Res);

	[ComVisible(false)]
	public delegate void IFegRegEvents_StatusPanelChangedEventHandler([In] bool Visible, [In, MarshalAs(UnmanagedType.BStr)] string TheMessage);

	[ComVisible(false)]
	public delegate void IFegRegEvents_DisplayMessageboxEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Text, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In] int Flags);

	/// <summary>
	/// FHidden keeps the interface out of type library browsers; ComVisible(false) keeps it from
	/// being exported to COM.
	/// </summary>
	[ComEventInterface(typeof(IFegRegEvents), typeof(IFegRegEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFegRegEvents_Event
	{
		event IFegRegEvents_FunctionReadyChangedEventHandler FunctionReadyChanged;
		event IFegRegEvents_RegisterSetEventHandler RegisterSet;
		event IFegRegEvents_RegisterUpdatedEventHandler RegisterUpdated;
		event IFegRegEvents_RegisterListChangedEventHandler RegisterListChanged;
		event IFegRegEvents_LastLoadedChangedEventHandler LastLoadedChanged;
		event IFegRegEvents_OptionsChangedEventHandler OptionsChanged;
		event IFegRegEvents_FileLoadedEventHandler FileLoaded;
		event IFegRegEvents_FileSavedEventHandler FileSaved;
		event IFegRegEvents_FileMergedEventHandler FileMerged;
		event IFegRegEvents_ControlStateChangedEventHandler ControlStateChanged;
		event IFegRegEvents_StatusPanelChangedEventHandler StatusPanelChanged;
		event IFegRegEvents_DisplayMessageboxEventHandler DisplayMessagebox;
	}
}
