/*
 * Delegate with the same signature as OnPortStateChanged, taking an enGISState.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISPortEvents_OnPortStateChangedEventHandler([In] enGISState State);
}
