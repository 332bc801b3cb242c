/*
 * Delegate with the same signature as the heater OnError, with the HRESULT passed as an int.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISHeaterStateControlEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.Error)] int Error);
}
