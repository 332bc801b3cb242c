/*
 * Delegate with the same signature as OnHeaterStateChanged; it is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISPortEvents_OnHeaterStateChangedEventHandler([In] enGISHeaterState State);
}
