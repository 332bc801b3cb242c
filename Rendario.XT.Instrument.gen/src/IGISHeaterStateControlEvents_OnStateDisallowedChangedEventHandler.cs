/*
 * Delegate with the same signature as the heater OnStateDisallowedChanged; it is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISHeaterStateControlEvents_OnStateDisallowedChangedEventHandler([In] enGISHeaterState State);
}
