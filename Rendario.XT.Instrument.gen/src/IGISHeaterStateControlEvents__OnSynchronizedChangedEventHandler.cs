/*
 * Delegate with the same signature as the heater _OnSynchronizedChanged, with an int value.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISHeaterStateControlEvents__OnSynchronizedChangedEventHandler([In] int Value);
}
