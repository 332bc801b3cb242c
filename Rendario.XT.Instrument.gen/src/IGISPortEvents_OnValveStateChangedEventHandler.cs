/*
 * Delegate with the same signature as OnValveStateChanged, taking an enGISValveState.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISPortEvents_OnValveStateChangedEventHandler([In] enGISValveState State);
}
