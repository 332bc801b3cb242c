/*
 * Delegate with the same signature as the heater OnStateAllowedChanged; it is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISHeaterStateControlEvents_OnStateAllowedChangedEventHandler([In] enGISHeaterState State);
}
