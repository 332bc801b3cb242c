/*
 * Delegate with the same signature as the heater OnFinished; it takes no arguments.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISHeaterStateControlEvents_OnFinishedEventHandler();
}
