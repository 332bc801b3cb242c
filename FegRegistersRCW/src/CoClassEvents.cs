/*
 * Declares on FegRegClass the twelve events of IFegRegEvents_Event as public virtual extern
 * events, so handlers can be attached on the class itself as well as through the FegReg interface;
 * the runtime supplies their add and remove.
 */
using System;
using System.Runtime.InteropServices;

namespace FegRegistersRCW
{
	public partial class FegRegClass
	{
		public virtual extern event IFegRegEvents_FunctionReadyChangedEventHandler FunctionReadyChanged;
		public virtual extern event IFegRegEvents_RegisterSetEventHandler RegisterSet;
		public virtual extern event IFegRegEvents_RegisterUpdatedEventHandler RegisterUpdated;
		public virtual extern event IFegRegEvents_RegisterListChangedEventHandler RegisterListChanged;
		public virtual extern event IFegRegEvents_LastLoadedChangedEventHandler LastLoadedChanged;
		public virtual extern event IFegRegEvents_OptionsChangedEventHandler OptionsChanged;
		public virtual extern event IFegRegEvents_FileLoadedEventHandler FileLoaded;
		public virtual extern event IFegRegEvents_FileSavedEventHandler FileSaved;
		public virtual extern event IFegRegEvents_FileMergedEventHandler FileMerged;
		public virtual extern event IFegRegEvents_ControlStateChangedEventHandler ControlStateChanged;
		public virtual extern event IFegRegEvents_StatusPanelChangedEventHandler StatusPanelChanged;
		/// <summary>
		/// DisplayMessagebox carries the text, caption and flags of a message box for the client to
		/// handle.
		/// </summary>
		public virtual extern event IFegRegEvents_DisplayMessageboxEventHandler DisplayMessagebox;
	}
}
